/*
 * Posts JSON requests to one action endpoint. Each request is serialized with Json.NET and sent to
 * the fixed action path plus an action name, with the token escaped into an Auth query parameter,
 * and the reply is deserialized into the expected type. The generic Post tries twice, then logs
 * and returns the type's default unless RethrowCommunicationsException is set. ListenTripUpdate
 * keeps a chain of long polls alive per key until its source is cancelled, delivers only unseen
 * packets and acknowledges each batch. SendTripUpdate queues batches, and one background task
 * sends them in order; both build fresh clients from static endpoint and token fields shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Protocol.Data;
using Protocol.Data._Customers.Lanvaria;
using _Customers = Protocol.Data._Customers;
using Customers = Protocol.Data.Customers;


namespace Pelrimex
{
    /// <summary>
    /// The class extends HttpClient itself, so the Timeout, BaseAddress and Accept header set in
    /// the constructor apply to every request it makes, and disposing an instance disposes its
    /// underlying handler. The trip-update code creates and disposes extra instances of this class
    /// for its own traffic rather than using the instance it runs on.
    /// </summary>
    public class IdsClient : HttpClient
    {
        /// <summary>
        /// One entry of a long-poll reply. IntervalResponse uses Id to drop repeats of the previous
        /// batch and to build the acknowledgement, and it hands Data to the caller's callback.
        /// </summary>
        public class TripUpdatePacket
        {
            public long Id { get; set; }
            public TripUpdateMessage Data { get; set; }
        }

        /// <summary>
        /// The body that SendTripUpdate posts. A holds the three key strings under t, q and th, and
        /// D holds the caller's message list. The list is assigned by reference, so whatever it
        /// contains when the sender serializes it is what goes out.
        /// </summary>
        public class SendTripUpdateTripUpdateMessageContainer
        {
            public Dictionary<string, string> A { get; set; } = new Dictionary<string, string>();
            // ReSharper disable once InconsistentNaming
            public List<TripUpdateMessage> D { get; set; } = new List<TripUpdateMessage>();
        }
        /// <summary>
        /// Reads and writes of the token go through AuthorisationTokenLock, so a value set on one
        /// thread is seen whole by request paths on another. Requests never use it directly: the
        /// generic Post overload and Listener both pass it through OnGetAuthToken first.
        /// </summary>
        public string AuthorisationToken
        {
             get
            {
                lock (AuthorisationTokenLock)
                {
                    return _AuthorisationToken;
                }
            }
            // ReSharper disable once UnusedMember.Global
            set
            {
                lock (AuthorisationTokenLock)
                {
                    _AuthorisationToken = value;
                }
            }
        }

        private object AuthorisationTokenLock = new object();

        private String _AuthorisationToken = "";

#region GetAuthTokenCallback

        /// <summary>
        /// A process-wide hook that OnGetAuthToken consults. It receives the stored token and may
        /// return a replacement, and a null callback or a null result leaves the stored token in
        /// use. The field is static, so setting it from a derived class changes token lookup for
        /// every instance.
        /// </summary>
        protected static Func<string, string> GetAuthTokenCallback = null;

#endregion

        // ReSharper disable once InconsistentNaming
        public static bool RethrowCommunicationsException = false;
        /// <summary>
        /// Every ListenTripUpdate call sets these two fields, and TripUpdateClient reads them each
        /// time it builds a client. The most recent call on any instance therefore decides the
        /// endpoint and token for all later polls and sends. SendTripUpdate depends on an earlier
        /// ListenTripUpdate, because a null endpoint makes the Uri constructor in the client throw.
        /// </summary>
        private static string TripUpdateClientEndPoint;
        private static string TripUpdateClientAuthToken;
        private Task TripUpdateTask = null;

        /// <summary>
        /// ListenTripUpdate adds entries and nothing removes them, so a cancelled source stays in
        /// place for the life of the instance. The map object itself is the lock for every read and
        /// write, including the walk in CancelTripUpdateListen.
        /// </summary>
        private Dictionary<string, Dictionary<string, Dictionary<string, CancellationTokenSource>>> TripUpdateCancellationTokens = new Dictionary<string, Dictionary<string, Dictionary<string, CancellationTokenSource>>>();
        /// <summary>
        /// Holds the ids of the last acknowledged batch. The list belongs to the instance, not to a
        /// key, so every listen on this instance shares it, and a batch arriving on one key
        /// replaces the set used to filter another. All access locks the list itself.
        /// </summary>
        private readonly List<long> PreviousResp = new List<long>();
        /// <summary>
        /// A first-in, first-out queue of pending sends. The head stays in the list while it is
        /// being sent and is removed only after the server answers true, so a failed batch is
        /// retried before anything queued behind it. The list also serves as the lock for
        /// SendTripUpdateLock.
        /// </summary>
        private readonly List<SendTripUpdateTripUpdateMessageContainer> TripUpdateSendList = new List<SendTripUpdateTripUpdateMessageContainer>();
        /// <summary>
        /// A busy flag, true while a sender task is draining TripUpdateSendList. It is read and
        /// written under TripUpdateSendList's lock, together with the queue itself.
        /// </summary>
        private bool SendTripUpdateLock = false;

        /// <summary>
        /// timeout is in seconds and defaults to 300. It sets HttpClient.Timeout and also bounds
        /// each Post through that method's own cancellation source. A timeout of zero or less gives
        /// a TimeSpan that HttpClient.Timeout rejects with ArgumentOutOfRangeException. endPoint
        /// must be an absolute URI, or the Uri constructor throws.
        /// </summary>
        public IdsClient(string endPoint, int timeout = 300)
        {
            // The TLS 1.1 and 1.2 flags are ORed into ServicePointManager's process-wide setting,
            // so constructing any client enables them for the whole process and keeps any
            // protocols that were already enabled.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            Timeout = new TimeSpan(0, 0, timeout);
            // Action paths are relative and are resolved against this base. If the base path does
            // not end in a slash, its last segment is replaced rather than extended.
            BaseAddress = new Uri(endPoint);
            DefaultRequestHeaders.Accept.Clear();
            DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Writes only the top-level message and the first inner exception's message to the
        /// console, with no deeper inner messages and no stack trace. It returns the same exception
        /// for chaining, and Post ignores that return value.
        /// </summary>
        static Exception ShowException(Exception e)
        {
            Console.WriteLine(e.Message);
            if (e.InnerException != null)
            {
                Console.WriteLine(e.InnerException.Message);
            }

            return e;
        }

        /// <summary>
        /// Chains to the first constructor, so the client gets the default 300-second timeout, and
        /// then stores the token under its lock.
        /// </summary>
        public IdsClient(string endPoint, string authorisationToken) : this(endPoint)
        {
            AuthorisationToken = authorisationToken;
        }

        /// <summary>
        /// Sends one request and returns the raw reply body. A non-success status throws
        /// HttpRequestException through EnsureSuccessStatusCode. When the stream has content, the
        /// body becomes multipart: a part named file that carries the stream's bytes under
        /// stream.Name, followed by the JSON. A null NamedStream, a null Stream or a zero-length
        /// stream each send the JSON alone.
        /// </summary>
        private async Task<string> Post(string path, string json, NamedStream stream = null)
        {
            // This source is built from the same Timeout that HttpClient uses, so reading the
            // stream and posting share one time budget. The source is disposed when the method
            // returns or throws.
            using (var CToken = new CancellationTokenSource(Timeout))
            {
                var SContent = new StringContent(json);
                MultipartFormDataContent MultipartFormDataContent = null;
                ByteArrayContent FileContent = null;
                try
                {
                    HttpContent c = SContent;
                    if (stream?.Stream != null)
                    {
                        var s = stream.Stream;
                        // The stream is rewound first, so a stream the caller has just written or
                        // read is sent from its beginning. Setting Position needs a seekable
                        // stream; a non-seekable one throws here.
                        s.Position = 0;
                        var l = s.Length;
                        if (l > 0)
                        {
                            var Buffer = new byte[l];
                            // The full length is read into one buffer and cast to int, so the
                            // upload is limited to int.MaxValue bytes.
                            await s.ReadExactlyAsync(Buffer, 0, (int)l, CToken.Token);
                            FileContent = new ByteArrayContent(Buffer);
                            FileContent.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/form-data");
                            MultipartFormDataContent = new MultipartFormDataContent();
                            MultipartFormDataContent.Add(FileContent, "file", stream.Name);
                            // The JSON part is added after the file part and has no name, so it
                            // reaches the server as a second, unnamed form section.
                            MultipartFormDataContent.Add(SContent);
                            c = MultipartFormDataContent;
                        }
                    }

                    // ReSharper disable once PossibleNullReferenceException
                    HttpResponseMessage r = await PostAsync(path, c, CToken.Token).ConfigureAwait(false);
                    r.EnsureSuccessStatusCode();
                    // Only a 2xx reply gets this far. Its body is returned as a string, and the
                    // caller deserializes it.
                    return await r.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                finally
                {
                    // The request contents are released in the finally block whether the send
                    // succeeded, failed or was cancelled. The stream belongs to the caller and is
                    // not disposed here.
                    SContent.Dispose();
                    MultipartFormDataContent?.Dispose();
                    FileContent?.Dispose();
                }
            }
        }

        /// <summary>
        /// Called before every request, so a derived class can override it to refresh or swap the
        /// token per call. By default it asks GetAuthTokenCallback and falls back to the given
        /// token when the callback is missing or returns null.
        /// </summary>
        protected virtual String OnGetAuthToken(String authToken)
        {
            return GetAuthTokenCallback?.Invoke(authToken) ?? authToken;
        }


        /// <summary>
        /// A failure anywhere in the attempt triggers the retry: serialization, token lookup, the
        /// HTTP exchange or deserialization of a reply that does not fit TResponse. After two
        /// failures the method returns default(TResponse), which is null for reference types, false
        /// for Boolean and 0 for long, and callers receive it like any other reply. Each attempt
        /// calls OnGetAuthToken again, so a callback can supply a fresh token for the retry.
        /// </summary>
        private async Task<TResponse> Post<TRequest, TResponse>(TRequest requestObject, string authorisationToken, string action, NamedStream stream = null)
        {
            // Retries = 1 allows two attempts in total. The post-decrement sees 1 on the
            // first failure and 0 on the second.
            int Retries=1;
            while (true)
            {
                try
                {
                    var json = JsonConvert.SerializeObject(requestObject);
                    // The token is escaped as a query value. A token ending in == is therefore
                    // sent with each = written as %3D, and for the Ping action the path becomes
                    // the fixed action prefix, then Ping?Auth= and the escaped token.
                    var AuthToken = "?Auth=" + Uri.EscapeDataString(OnGetAuthToken(authorisationToken));

                    return JsonConvert.DeserializeObject<TResponse>(await Post("Actions/xyzzy.ajax/" + action + AuthToken, json, stream).ConfigureAwait(false));
                }
                catch (Exception e)
                {
                    if (Retries-- > 0)
                    {
                        // Thread.Sleep blocks the thread running this continuation for the 10 ms
                        // pause instead of yielding it.
                        Thread.Sleep(10);
                        continue;
                    }
                    ShowException(e);
                    // With RethrowCommunicationsException set, the second failure's exception
                    // propagates unchanged to the caller of the Request method. Otherwise the
                    // error is only written to the console.
                    if (RethrowCommunicationsException)
                        throw;

                    return default(TResponse);
                }
            }
        }

        // ReSharper disable once UnusedMember.Local
        private async Task<TResponse> Post<TRequest, TResponse>(TRequest requestObject, string action, NamedStream stream = null)
        {
            // Uses this instance's stored token. The sender in SendTripUpdate calls this overload
            // on a freshly built client, so that client's token, taken from the static field, is
            // the one sent.
            return await Post<TRequest, TResponse>(requestObject, AuthorisationToken, action, stream);
        }

        /// <summary>
        /// PostAsync is invoked here, so the request starts at once, but it is not awaited. The
        /// awaitable goes back to the caller, and HandlePoll later blocks on it. The path must
        /// already carry the Auth query string, because this method adds none.
        /// </summary>
        private ValueTuple<CancellationTokenSource, ConfiguredTaskAwaitable<HttpResponseMessage>> Listen(string path, string json, CancellationToken cancel)
        {
                // The poll is cancelled after 285 seconds, which is shorter than the default
                // 300-second client Timeout. A quiet long poll therefore ends by its own timer,
                // and the resulting error path starts the next poll.
                var c = CancellationTokenSource.CreateLinkedTokenSource(cancel);
                c.CancelAfter(new TimeSpan(0, 0, 285));
                var R = PostAsync(path, new StringContent(json), c.Token).ConfigureAwait(false);
                // The caller owns the returned source. Cancelling the listen's token aborts the
                // pending poll, and the awaiter then throws into HandlePoll's catch.
                return (c, R);
        }

        /// <summary>
        /// Runs one poll on client and reports the outcome through callbacks instead of a return
        /// value. A success body is deserialized and passed to response. A failed status, a network
        /// error, the timer or cancellation all end in onError. The token and body are fixed when
        /// the poll is set up, so a later token change affects only later polls. The returned
        /// source is disposed by HandlePoll once the poll has been handled.
        /// </summary>
        private CancellationTokenSource Listener<TRequest, TResponse>(IdsClient client, TRequest requestObject, string action, Action<TResponse> response, Action onError, CancellationToken cancel)
        {

            var json = JsonConvert.SerializeObject(requestObject);
            var AuthToken = "?Auth=" + Uri.EscapeDataString(OnGetAuthToken(client.AuthorisationToken));
            // onError is delayed by one second on a thread-pool thread. A chain that restarts
            // itself from onError while the server is unreachable therefore retries about once a
            // second rather than immediately, and the restart does not run inside HandlePoll's
            // catch block.
            void OnError()
            {
                Task.Run(() =>
                {
                    Thread.Sleep(1000);
                    onError?.Invoke();
                    return Task.CompletedTask;
                });
            };
            // GetResult blocks the thread-pool thread that was started for this handler until the
            // poll finishes. An exception thrown by the response callback also lands in the catch
            // below and triggers onError.
            async Task HandlePoll(ValueTuple<CancellationTokenSource, ConfiguredTaskAwaitable<HttpResponseMessage>> poll)
            {
                try
                {
                    // The poll's source and its answer are released once the poll is handled.
                    using var Source = poll.Item1;
                    using HttpResponseMessage R = poll.Item2.GetAwaiter().GetResult();
                    // A non-success status goes to OnError without its body being read, and the
                    // using statement still disposes the reply.
                    if (R.IsSuccessStatusCode)
                    {
                        R.EnsureSuccessStatusCode();
                        var contents = await R.Content.ReadAsStringAsync().ConfigureAwait(false);

                        // A body of JSON null deserializes to a null TResponse, which is still
                        // passed to response. IntervalResponse treats that the same as an empty
                        // batch.
                        response?.Invoke(JsonConvert.DeserializeObject<TResponse>(contents));
                    }
                    else
                    {
                        OnError();
                    }
                }
                catch
                {
                    // Expiry of the 285-second timer and a CancelTripUpdateListen both arrive here
                    // as cancellation exceptions. They take the same one-second delayed path as
                    // network errors, and a cancelled chain then stops at the cancellation check
                    // in Immortality.
                    OnError();
                }
            }

            try
            {
                var Poll = client.Listen("Actions/xyzzy.ajax/" + action + AuthToken, json, cancel);
                // HandlePoll runs on the thread pool, so Listener returns the poll's source at
                // once instead of waiting for the reply.
                Task.Run(() => HandlePoll(Poll));
                return Poll.Item1;
            }
            catch
            {
                // If starting the poll throws, onError runs directly on the calling thread,
                // without OnError's one-second delay, and a new unlinked source is returned
                // instead of the poll's.
                onError?.Invoke();
            }
            return new CancellationTokenSource();
        }

        /// <summary>
        /// Every read builds a new client from the static endpoint and token, with the default
        /// 300-second timeout. The caller owns that instance and disposes it, as Immortality and
        /// the sender do.
        /// </summary>
        private static IdsClient TripUpdateClient => new IdsClient(TripUpdateClientEndPoint, TripUpdateClientAuthToken);

        /// <summary>
        /// t, q and th form the key and are also sent as the poll body. endPoint and authToken
        /// overwrite the static fields for every instance. A repeat call for a key that is still
        /// live returns the same source and starts a second chain that shares it, so one cancel
        /// stops both. response runs on a thread-pool thread, once for each batch that contains
        /// unseen packets.
        /// </summary>
        public CancellationTokenSource ListenTripUpdate(string endPoint, string authToken, string t, string q, string th, Action<List<TripUpdateMessage>> response)
        {
            TripUpdateClientEndPoint = endPoint;
            TripUpdateClientAuthToken = authToken;
            var Args = new Dictionary<string, string>();
            Args.Add("t", t);
            Args.Add("q", q);
            Args.Add("th", th);

            // The three-level map is keyed by t, q and th. A new key gets the source that its
            // polls are linked to and that the caller cancels.
            CancellationTokenSource token;
            // The map lock is held across all three lookups, which makes get-or-create atomic. Two
            // concurrent calls with the same key therefore receive the same source.
            lock (TripUpdateCancellationTokens)
            {
                if (!TripUpdateCancellationTokens.TryGetValue(t, out var a1))
                {
                    TripUpdateCancellationTokens.Add(t, a1 = new Dictionary<string, Dictionary<string, CancellationTokenSource>>());
                }
                if (!a1.TryGetValue(q, out var b1))
                {
                    a1.Add(q, b1 = new Dictionary<string, CancellationTokenSource>());
                }
                if (!b1.TryGetValue(th, out token))
                {
                    b1.Add(th, token = new CancellationTokenSource());
                }
            }
            // Immortality captures Client, which holds the client of the poll in progress, so each
            // restart can dispose the client before it. It stays null until the first poll starts.
            IdsClient Client = null;
            {

                // Starts one long poll and arranges for the next. It disposes the previous client,
                // builds a new one, and starts the new poll linked to the key's source in the map.
                // It runs again after every answer, empty or not, and after every error, so
                // polling continues until the stored source is cancelled.
                void Immortality()
                {
                    try
                    {
                        // When Immortality runs again, the previous poll's reply has already been
                        // read or has failed, so its client can be disposed. A failure in Dispose
                        // is swallowed so that it cannot stop the next poll from starting.
                        Client?.Dispose();
                    }
                    catch
                    {
                        // ignored
                    }

                    // The check comes before a client is built, so a cancelled key creates
                    // nothing. A chain ends here after CancelTripUpdateListen.
                    if (token.IsCancellationRequested)
                        return;
                    Client = TripUpdateClient;
                    // The poll starts while the map lock is held. A concurrent
                    // CancelTripUpdateListen therefore either runs first, in which case the linked
                    // poll starts already cancelled and fails straight into onError, or runs
                    // afterwards and aborts the poll.
                    lock (TripUpdateCancellationTokens)
                    {
                        // The map entry stays for the whole listen. CancelTripUpdateListen cancels
                        // it, which aborts the poll that is currently running and starts no other.
                        Listener<Dictionary<string, string>, List<TripUpdatePacket>>(Client, Args,
                            "ListenTripUpdateTripUpdateMessage",
                            packets => { IntervalResponse(packets).GetAwaiter().GetResult(); }, () => { Immortality(); }, token.Token);
                    }

                    // Example: the previous batch had ids 5 and 6, and the new batch has ids 6 and
                    // 7. Only the message with id 7 is delivered, both 6 and 7 are acknowledged,
                    // and PreviousResp becomes 6 and 7. A null or empty batch skips delivery and
                    // acknowledgement and goes straight to the next poll.
                    async Task IntervalResponse(List<TripUpdatePacket> packets)
                    {
                        if (packets != null && packets.Count > 0)
                        {
                            List<TripUpdateMessage> DeliverPackets = new List<TripUpdateMessage>();
                            var UnAcknowledge = new List<long>();

                            // Filtering runs under the list's lock, so a concurrent batch on
                            // another listen of this instance cannot replace PreviousResp in the
                            // middle of the scan.
                            lock (PreviousResp)
                            {
                                foreach (var pkt in packets)
                                {
                                    long ID = pkt.Id;

                                    UnAcknowledge.Add(ID);
                                    if (!PreviousResp.Contains(ID))
                                    {
                                        DeliverPackets.Add(pkt.Data);
                                    }
                                }
                            }

                            // Exceptions from the caller's handler are swallowed, so a handler
                            // that throws does not stop the acknowledgement or the polling. The
                            // packets it failed on are not delivered again, because they are
                            // acknowledged anyway.
                            try
                            {
                                if (DeliverPackets.Count > 0)
                                {
                                    response(DeliverPackets);
                                }
                            }
                            catch
                            {
                                // ignored
                            }

                            try
                            {
                                // The acknowledgement goes through this instance with the
                                // authToken given to ListenTripUpdate, not through Client. It
                                // lists every id in the batch, including repeats that were
                                // filtered out. Post swallows errors unless
                                // RethrowCommunicationsException is set, so PreviousResp is
                                // normally replaced even when the acknowledgement failed. With the
                                // flag set, the exception skips that update.
                                await Post<List<long>, string>(UnAcknowledge, authToken,
                                    "ListenTripUpdateTripUpdateMessageAck").ConfigureAwait(false);
                                lock (PreviousResp)
                                {
                                    // This replaces the list's contents rather than appending to
                                    // them, so memory stays bounded to one batch and only
                                    // duplicates from the immediately previous batch are suppressed.
                                    PreviousResp.Clear();
                                    PreviousResp.AddRange(UnAcknowledge);
                                }

                            }
                            catch
                            {
                                // ignored
                            }
                        }

                        // This runs on every path, so the next poll starts before this handler
                        // returns. The chain continues through callbacks, but each poll's handling
                        // runs on its own thread-pool task, so the stack does not keep growing.
                        Immortality();
                    }
                }

                // The key's source decides whether to start a poll. A key whose stored source has
                // been cancelled is not restarted.
                if (!token.IsCancellationRequested)
                {
                    Immortality();
                } 
            }
            // This returns the key's source, which cancels this listen alone.
            return token;

        }

        /// <summary>
        /// Returns as soon as the batch is queued and reports nothing back to the caller. Batches
        /// go out one at a time in call order, and each is retried every second until the server
        /// answers true. A batch the server keeps refusing therefore holds up every batch behind
        /// it.
        /// </summary>
        public void SendTripUpdate(string t, string q, string th, List<TripUpdateMessage> sendList)
        {
            var T = new SendTripUpdateTripUpdateMessageContainer();
            T.A.Add("t", t);
            T.A.Add("q", q);
            T.A.Add("th", th);
            T.D = sendList;

            // Enqueueing and the busy check happen in two separate lock blocks. Because the check
            // and the set of the flag share one block, only one caller at a time can find it false
            // and start a sender. A caller that finds it true relies on the running sender to
            // reach its item.
            lock (TripUpdateSendList)
            {
                TripUpdateSendList.Add(T);
            }
            lock (TripUpdateSendList)
            {
                if (SendTripUpdateLock)
                    return;
                SendTripUpdateLock = true;
            }
            // The sender runs on the thread pool and blocks on each send with .Result. It uses a
            // client built from the static fields, and that client's own token.
            TripUpdateTask = Task.Run(() =>
            {
                var Container = default(SendTripUpdateTripUpdateMessageContainer);
                try
                {
                    lock (TripUpdateSendList)
                    {
                        if (TripUpdateSendList.Count > 0)
                        {
                            Container = TripUpdateSendList[0];
                        }
                        SendTripUpdateLock = Container != null;
                    }

                    // One client serves the whole drain and is disposed when the queue empties or
                    // the sender stops.
                    using (var NewClient = TripUpdateClient)
                    {
                        while (Container != null)
                        {
                            try
                            {
                                // A false reply counts as a failure, and so does the false that
                                // Post returns after swallowing two failed attempts. With
                                // RethrowCommunicationsException set, .Result throws an
                                // AggregateException instead. Both cases end in the catch below.
                                if (NewClient.Post<SendTripUpdateTripUpdateMessageContainer, bool>(Container, "SendTripUpdateTripUpdateMessage").Result)
                                {
                                    lock (TripUpdateSendList)
                                    {
                                        // Only this task removes entries, and callers append only
                                        // at the end, so index 0 is still the batch that was just
                                        // sent.
                                        TripUpdateSendList.RemoveAt(0);
                                        // The next container is chosen, and the flag cleared when
                                        // there is none, under the same lock as the removal and
                                        // the enqueue, so an item enqueued meanwhile is either
                                        // seen here or starts a new sender.
                                        Container = TripUpdateSendList.Count > 0 ? TripUpdateSendList[0] : null;
                                        SendTripUpdateLock = Container != null;
                                    }
                                }
                                else
                                {
                                    throw new Exception("SendTripUpdateTripUpdateMessage Retry");
                                }
                            }
                            catch (Exception ex)
                            {
                                // Every failure is logged in full and retried after one second
                                // with the same head. There is no limit on attempts, so the loop
                                // ends only when the queue is empty.
                                Console.WriteLine(ex);
                                Thread.Sleep(1000);
                            }
                        }
                    }
                }
                finally
                {
                    // The flag is cleared here too when the sender stops with a container left, so
                    // that an unexpected exception cannot leave it stuck at true, which would stop
                    // every later SendTripUpdate from starting a sender.
                    lock (TripUpdateSendList)
                    {
                        TripUpdateTask = null;
                        if (Container != null)
                            SendTripUpdateLock = false;
                    }
                }
            });
        }

        /// <summary>
        /// A null token cancels every listen on this instance. Otherwise only the entry holding
        /// that exact source, compared by reference, is cancelled, and a source from another
        /// instance matches nothing. Entries stay in the map afterwards, so a later
        /// ListenTripUpdate with the same key gets the cancelled source back and starts no poll.
        /// </summary>
        public void CancelTripUpdateListen(CancellationTokenSource token)
        {
            if (TripUpdateCancellationTokens != null)
            {
                // The lock keeps ListenTripUpdate from adding entries during the walk, which would
                // otherwise make the dictionary enumerators throw.
                lock (TripUpdateCancellationTokens)
                foreach (var Dict in TripUpdateCancellationTokens)
                {
                    foreach (var Dict2 in Dict.Value)
                    {
                        foreach (var Dict3 in Dict2.Value)
                        {
                            CancellationTokenSource source = Dict3.Value;
                            if (source != null)
                            { 
                                if (token == null || token == source)
                                {
                                    source.Cancel();
                                }
                            }        
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as passing null: it stops every trip-update listen started through this instance.
        /// </summary>
        public void CancelTripUpdateListen()
        {
            CancelTripUpdateListen(null);
        }



        /// <summary>
        /// Each Request method below is a thin wrapper that posts one object under an action name.
        /// Methods returning a plain Task read the reply as a string and discard it. Unless
        /// RethrowCommunicationsException is set, they complete normally even when both attempts
        /// failed.
        /// </summary>
        public async Task RequestAddCompaniesToRoute(RouteCompanyList requestObject)
        {
            await Post<RouteCompanyList,string>(requestObject, "AddCompaniesToRoute");
        }

        public async Task RequestAddCompanyAddressGroupEntry(CompanyAddressGroupEntry requestObject)
        {
            await Post<CompanyAddressGroupEntry,string>(requestObject, "AddCompanyAddressGroupEntry");
        }

        public async Task RequestAddCustomerCompany(AddCustomerCompany requestObject)
        {
            await Post<AddCustomerCompany,string>(requestObject, "AddCustomerCompany");
        }

        /// <summary>
        /// Multi-argument actions send a Dictionary, which Json.NET writes as one JSON object whose
        /// property names are the keys added here. A null argument is written as a null property
        /// value.
        /// </summary>
        public async Task RequestAddRoute(string programName, string customerCode, string routeName)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("customerCode",customerCode);
            args.Add("routeName",routeName);
            await Post<Dictionary<string,string>,string>(args, "AddRoute");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestAddUpdateCarrierChargeTokens(ChargeTokens requestObject)
        {
            // A Boolean reply becomes false after two failed attempts, the same value as a real
            // false from the server.
            return await Post<ChargeTokens,Boolean>(requestObject, "AddUpdateCarrierChargeTokens");
        }

        public async Task RequestAddUpdateCharges(Charges requestObject)
        {
            await Post<Charges,string>(requestObject, "AddUpdateCharges");
        }

        public async Task RequestAddUpdateCompanyAddressGroup(CompanyAddressGroup requestObject)
        {
            await Post<CompanyAddressGroup,string>(requestObject, "AddUpdateCompanyAddressGroup");
        }

        /// <summary>
        /// Returns the server's reply as deserialized by Json.NET, or null after two failed
        /// attempts when RethrowCommunicationsException is clear.
        /// </summary>
        public async Task<String> RequestAddUpdateCustomer(AddUpdateCustomer requestObject)
        {
            return await Post<AddUpdateCustomer,String>(requestObject, "AddUpdateCustomer");
        }

        public async Task RequestAddUpdateInventory(InventoryList requestObject)
        {
            await Post<InventoryList,string>(requestObject, "AddUpdateInventory");
        }

        public async Task RequestAddUpdateInventoryItem(Inventory requestObject)
        {
            await Post<Inventory,string>(requestObject, "AddUpdateInventoryItem");
        }

        public async Task RequestAddUpdatePackageType(PackageType requestObject)
        {
            await Post<PackageType,string>(requestObject, "AddUpdatePackageType");
        }

        public async Task<String> RequestAddUpdatePrimaryCompany(AddUpdatePrimaryCompany requestObject)
        {
            return await Post<AddUpdatePrimaryCompany,String>(requestObject, "AddUpdatePrimaryCompany");
        }

        public async Task RequestAddUpdateRateMatrixItems(RateMatrixItems requestObject)
        {
            await Post<RateMatrixItems,string>(requestObject, "AddUpdateRateMatrixItems");
        }

        public async Task RequestAddUpdateRenameRouteBasic(AddUpdateRenameRouteBasic requestObject)
        {
            await Post<AddUpdateRenameRouteBasic,string>(requestObject, "AddUpdateRenameRouteBasic");
        }

        public async Task RequestAddUpdateRole(Role requestObject)
        {
            await Post<Role,string>(requestObject, "AddUpdateRole");
        }

        public async Task RequestAddUpdateRoute(Route requestObject)
        {
            await Post<Route,string>(requestObject, "AddUpdateRoute");
        }

        public async Task RequestAddUpdateServiceLevel(ServiceLevel requestObject)
        {
            await Post<ServiceLevel,string>(requestObject, "AddUpdateServiceLevel");
        }

        /// <summary>
        /// Four arguments become four properties of one JSON object. The note text is sent inside
        /// the JSON body, not in the query string, so its length is not bound by URL limits.
        /// </summary>
        public async Task RequestAddUpdateStaffNote(string programName, string staffId, string noteName, string note)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("staffId",staffId);
            args.Add("noteName",noteName);
            args.Add("note",note);
            await Post<Dictionary<string,string>,string>(args, "AddUpdateStaffNote");
        }

        public async Task RequestAddUpdateTrip(TripUpdate requestObject)
        {
            await Post<TripUpdate,string>(requestObject, "AddUpdateTrip");
        }

        public async Task RequestAddUpdateTripAutoCreate(TripUpdate requestObject)
        {
            await Post<TripUpdate,string>(requestObject, "AddUpdateTripAutoCreate");
        }

        public async Task RequestAddUpdateTrips(TripUpdateList requestObject)
        {
            await Post<TripUpdateList,string>(requestObject, "AddUpdateTrips");
        }

        public async Task RequestAddUpdateZones(Zones requestObject)
        {
            await Post<Zones,string>(requestObject, "AddUpdateZones");
        }

        public async Task RequestAppCrashLog(CrashReport requestObject)
        {
            await Post<CrashReport,string>(requestObject, "AppCrashLog");
        }

        public async Task RequestAuditTrailDelete(string program, string text, string comment)
        {
            var args = new Dictionary<string,string>();
            args.Add("program",program);
            args.Add("text",text);
            args.Add("comment",comment);
            await Post<Dictionary<string,string>,string>(args, "AuditTrailDelete");
        }

        public async Task RequestAuditTrailInform(string program, string text, string comment)
        {
            var args = new Dictionary<string,string>();
            args.Add("program",program);
            args.Add("text",text);
            args.Add("comment",comment);
            await Post<Dictionary<string,string>,string>(args, "AuditTrailInform");
        }

        public async Task RequestAuditTrailModify(string program, string text, string comment)
        {
            var args = new Dictionary<string,string>();
            args.Add("program",program);
            args.Add("text",text);
            args.Add("comment",comment);
            await Post<Dictionary<string,string>,string>(args, "AuditTrailModify");
        }

        public async Task RequestAuditTrailNew(string program, string text, string comment)
        {
            var args = new Dictionary<string,string>();
            args.Add("program",program);
            args.Add("text",text);
            args.Add("comment",comment);
            await Post<Dictionary<string,string>,string>(args, "AuditTrailNew");
        }

        /// <summary>
        /// Actions that take no input still send a JSON body, which is an empty string serialized
        /// by Json.NET. The same holds for every other parameterless Request method.
        /// </summary>
        public async Task<BackupList> RequestBackupList()
        {
            return await Post<String, BackupList>("", "BackupList");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<long> RequestBackupRestore(BackupRestore requestObject)
        {
            // A long reply becomes 0 after two failed attempts when RethrowCommunicationsException
            // is clear.
            return await Post<BackupRestore,long>(requestObject, "BackupRestore");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<long> RequestBeginCustomerImport(String requestObject)
        {
            return await Post<String,long>(requestObject, "BeginCustomerImport");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<long> RequestBeginRouteImport(String requestObject)
        {
            return await Post<String,long>(requestObject, "BeginRouteImport");
        }

        public async Task<RateResult> RequestCalculateRate(Rate requestObject)
        {
            return await Post<Rate,RateResult>(requestObject, "CalculateRate");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestCheckCompanyByCompanyAndAddressLine1(CompanyByAccountSummary requestObject)
        {
            return await Post<CompanyByAccountSummary,Boolean>(requestObject, "CheckCompanyByCompanyAndAddressLine1");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<AddressIdList> RequestCheckMissingAddressesBySecondaryId(AddressIdList requestObject)
        {
            return await Post<AddressIdList,AddressIdList>(requestObject, "CheckMissingAddressesBySecondaryId");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<CompanyByAccountAndCompanyNameList> RequestCheckMissingCompanies(CompanyByAccountAndCompanyNameList requestObject)
        {
            return await Post<CompanyByAccountAndCompanyNameList,CompanyByAccountAndCompanyNameList>(requestObject, "CheckMissingCompanies");
        }

        /// <summary>
        /// The three arguments are sent as properties programName, driverCode and tripId of one
        /// object, and the reply is discarded.
        /// </summary>
        public async Task RequestClaimTrip(string programName, string driverCode, string tripId)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("driverCode",driverCode);
            args.Add("tripId",tripId);
            await Post<Dictionary<string,string>,string>(args, "ClaimTrip");
        }

        public async Task RequestClearPendingSearchTripMessages(string queue)
        {
            var args = new Dictionary<string,string>();
            args.Add("queue",queue);
            await Post<Dictionary<string,string>,string>(args, "ClearPendingSearchTripMessages");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestClientCrashLog(CrashReport requestObject)
        {
            await Post<CrashReport,string>(requestObject, "ClientCrashLog");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<ClientPreferences> RequestClientPreferences()
        {
            return await Post<String, ClientPreferences>("", "ClientPreferences");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<long> RequestCreateCarrier(string c, string a, string p)
        {
            var args = new Dictionary<string,string>();
            args.Add("c",c);
            args.Add("a",a);
            args.Add("p",p);
            return await Post<Dictionary<string,string>,long>(args, "CreateCarrier");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<CustomerLookupSummaryList> RequestCustomerLookup(CustomerLookup requestObject)
        {
            return await Post<CustomerLookup,CustomerLookupSummaryList>(requestObject, "CustomerLookup");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<CustomerLookupSummary> RequestCustomerSummaryLookup(string customerAccountCode)
        {
            var args = new Dictionary<string,string>();
            args.Add("customerAccountCode",customerAccountCode);
            return await Post<Dictionary<string,string>,CustomerLookupSummary>(args, "CustomerSummaryLookup");
        }

        public async Task<Boolean> RequestDeleteBackups(BackupList requestObject)
        {
            return await Post<BackupList,Boolean>(requestObject, "DeleteBackups");
        }

        /// <summary>
        /// An Int32 request is serialized as a bare JSON number, so 42 is sent as the body 42.
        /// </summary>
        public async Task RequestDeleteCompanyAddressGroup(Int32 requestObject)
        {
            await Post<Int32,string>(requestObject, "DeleteCompanyAddressGroup");
        }

        public async Task RequestDeleteCompanyAddressGroupEntry(CompanyAddressGroupEntry requestObject)
        {
            await Post<CompanyAddressGroupEntry,string>(requestObject, "DeleteCompanyAddressGroupEntry");
        }

        public async Task RequestDeleteCustomerCompany(DeleteCustomerCompany requestObject)
        {
            await Post<DeleteCustomerCompany,string>(requestObject, "DeleteCustomerCompany");
        }

        public async Task RequestDeleteInventory(InventoryList requestObject)
        {
            await Post<InventoryList,string>(requestObject, "DeleteInventory");
        }

        public async Task RequestDeleteInventoryItem(String requestObject)
        {
            // A String request object is serialized as a quoted JSON string, so the value abc is
            // sent as "abc" with any quotes or backslashes escaped.
            await Post<String,string>(requestObject, "DeleteInventoryItem");
        }

        public async Task RequestDeleteRoles(DeleteRoles requestObject)
        {
            await Post<DeleteRoles,string>(requestObject, "DeleteRoles");
        }

        public async Task RequestDeleteRoute(string programName, string customerCode, string routeName)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("customerCode",customerCode);
            args.Add("routeName",routeName);
            await Post<Dictionary<string,string>,string>(args, "DeleteRoute");
        }

        public async Task RequestDeleteStaffMember(string programName, string staffId)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("staffId",staffId);
            await Post<Dictionary<string,string>,string>(args, "DeleteStaffMember");
        }

        public async Task RequestDeleteStaffNote(string programName, string staffId, string noteName)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("staffId",staffId);
            args.Add("noteName",noteName);
            await Post<Dictionary<string,string>,string>(args, "DeleteStaffNote");
        }

        public async Task<long> RequestDeleteTestCarrier(String requestObject)
        {
            return await Post<String,long>(requestObject, "DeleteTestCarrier");
        }

        public async Task<DevicePreferences> RequestDevicePreferences()
        {
            return await Post<String, DevicePreferences>("", "DevicePreferences");
        }

        public async Task<Distances> RequestDistance(RouteOptimisationCompanyAddresses requestObject)
        {
            return await Post<RouteOptimisationCompanyAddresses,Distances>(requestObject, "Distance");
        }

        public async Task<DistancesAndAddresses> RequestDistancesWithAddresses(RouteOptimisationCompanyAddresses requestObject)
        {
            return await Post<RouteOptimisationCompanyAddresses,DistancesAndAddresses>(requestObject, "DistancesWithAddresses");
        }

        public async Task RequestDriverLog(DriverLog requestObject)
        {
            await Post<DriverLog,string>(requestObject, "DriverLog");
        }

        public async Task RequestEnableRouteForCustomer(EnableRouteForeCustomer requestObject)
        {
            await Post<EnableRouteForeCustomer,string>(requestObject, "EnableRouteForCustomer");
        }

        public async Task<FormulaResult> RequestEvaluateFormula(EvaluateFormula requestObject)
        {
            return await Post<EvaluateFormula,FormulaResult>(requestObject, "EvaluateFormula");
        }

        /// <summary>
        /// Json.NET writes the DateTimeOffset as an ISO 8601 string that keeps its offset, so the
        /// server receives the caller's local offset and not a converted time.
        /// </summary>
        public async Task<TripIdListAndProgram> RequestFinaliseManuallyVerifiedSatchels(DateTimeOffset requestObject)
        {
            return await Post<DateTimeOffset,TripIdListAndProgram>(requestObject, "FinaliseManuallyVerifiedSatchels");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Int64> RequestFixLanvariaXref()
        {
            return await Post<String,Int64>("", "FixLanvariaXref");
        }

        public async Task<String> RequestGenerateLoginCode(string firstName, string lastName, string addressLine1)
        {
            var args = new Dictionary<string,string>();
            args.Add("firstName",firstName);
            args.Add("lastName",lastName);
            args.Add("addressLine1",addressLine1);
            return await Post<Dictionary<string,string>,String>(args, "GenerateLoginCode");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<StaffLookupSummaryList> RequestGetAdministrators()
        {
            return await Post<String, StaffLookupSummaryList>("", "GetAdministrators");
        }

        public async Task<Charges> RequestGetAllCharges()
        {
            return await Post<String, Charges>("", "GetAllCharges");
        }

        public async Task<RateMatrixItems> RequestGetAllRateMatrixItems()
        {
            return await Post<String, RateMatrixItems>("", "GetAllRateMatrixItems");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<ChargeTokens> RequestGetCarrierChargeTokens(GetChargeTokens requestObject)
        {
            return await Post<GetChargeTokens,ChargeTokens>(requestObject, "GetCarrierChargeTokens");
        }

        public async Task<CompaniesWithinAddressGroups> RequestGetCompaniesWithinAddressGroup(Int32 requestObject)
        {
            return await Post<Int32,CompaniesWithinAddressGroups>(requestObject, "GetCompaniesWithinAddressGroup");
        }

        public async Task<CompaniesWithinAddressGroups> RequestGetCompaniesWithinAddressGroups(CompanyAddressGroupList requestObject)
        {
            return await Post<CompanyAddressGroupList,CompaniesWithinAddressGroups>(requestObject, "GetCompaniesWithinAddressGroups");
        }

        public async Task<CompanyAddressGroups> RequestGetCompanyAddressGroups()
        {
            return await Post<String, CompanyAddressGroups>("", "GetCompanyAddressGroups");
        }

        public async Task<StaffShifts> RequestGetCompanyShifts(string companyName)
        {
            var args = new Dictionary<string,string>();
            args.Add("companyName",companyName);
            return await Post<Dictionary<string,string>,StaffShifts>(args, "GetCompanyShifts");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<RouteCompanySummaryList> RequestGetCompanySummaryInRoute(string customerCode, string routeName)
        {
            var args = new Dictionary<string,string>();
            args.Add("customerCode",customerCode);
            args.Add("routeName",routeName);
            return await Post<Dictionary<string,string>,RouteCompanySummaryList>(args, "GetCompanySummaryInRoute");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<CustomerCodeCompanyNameList> RequestGetCustomerCodeCompanyNameList()
        {
            return await Post<String, CustomerCodeCompanyNameList>("", "GetCustomerCodeCompanyNameList");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<CustomerCodeList> RequestGetCustomerCodeList()
        {
            return await Post<String, CustomerCodeList>("", "GetCustomerCodeList");
        }

        public async Task<CompanyDetailList> RequestGetCustomerCompaniesDetailed(string customerName)
        {
            var args = new Dictionary<string,string>();
            args.Add("customerName",customerName);
            return await Post<Dictionary<string,string>,CompanyDetailList>(args, "GetCustomerCompaniesDetailed");
        }

        public async Task<CompanySummaryList> RequestGetCustomerCompaniesSummary(string companyName)
        {
            var args = new Dictionary<string,string>();
            args.Add("companyName",companyName);
            return await Post<Dictionary<string,string>,CompanySummaryList>(args, "GetCustomerCompaniesSummary");
        }

        public async Task<ResellerCustomerCompanyLookup> RequestGetCustomerCompanyAddress(string loginCode, string companyName)
        {
            var args = new Dictionary<string,string>();
            args.Add("loginCode",loginCode);
            args.Add("companyName",companyName);
            return await Post<Dictionary<string,string>,ResellerCustomerCompanyLookup>(args, "GetCustomerCompanyAddress");
        }

        public async Task<CustomerCompaniesList> RequestGetCustomerCompanyAddressList(CompanyByAccountAndCompanyNameList requestObject)
        {
            return await Post<CompanyByAccountAndCompanyNameList,CustomerCompaniesList>(requestObject, "GetCustomerCompanyAddressList");
        }

        public async Task<ResellerCustomerCompanyLookup> RequestGetCustomerCompanyBySecondaryId(String requestObject)
        {
            return await Post<String,ResellerCustomerCompanyLookup>(requestObject, "GetCustomerCompanyBySecondaryId");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<CustomersRoutesBasic> RequestGetCustomersRoutesBasic(CustomerCodeList requestObject)
        {
            return await Post<CustomerCodeList,CustomersRoutesBasic>(requestObject, "GetCustomersRoutesBasic");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<StaffLookupSummaryList> RequestGetDrivers()
        {
            return await Post<String, StaffLookupSummaryList>("", "GetDrivers");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<FormulaVariables> RequestGetFormulaVariables(String requestObject)
        {
            return await Post<String,FormulaVariables>(requestObject, "GetFormulaVariables");
        }

        public async Task<GpsPoints> RequestGetGpsPoints(GpsDriverDateRange requestObject)
        {
            return await Post<GpsDriverDateRange,GpsPoints>(requestObject, "GetGpsPoints");
        }

        public async Task<InventoryList> RequestGetInventory()
        {
            return await Post<String, InventoryList>("", "GetInventory");
        }

        public async Task<InventoryBarcode> RequestGetInventoryBarcode(String requestObject)
        {
            return await Post<String,InventoryBarcode>(requestObject, "GetInventoryBarcode");
        }

        public async Task<LicenceKeys> RequestGetLicenceKeys()
        {
            return await Post<String, LicenceKeys>("", "GetLicenceKeys");
        }

        public async Task<Log> RequestGetLog(LogLookup requestObject)
        {
            return await Post<LogLookup,Log>(requestObject, "GetLog");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<MapApiKeys> RequestGetMapsApiKeys()
        {
            return await Post<String, MapApiKeys>("", "GetMapsApiKeys");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<String> RequestGetNextTripId()
        {
            return await Post<String, String>("", "GetNextTripId");
        }

        public async Task<PackageTypeList> RequestGetPackageTypes()
        {
            return await Post<String, PackageTypeList>("", "GetPackageTypes");
        }

        public async Task<PrimaryCompany> RequestGetPrimaryCompanyByCompanyName(String requestObject)
        {
            return await Post<String,PrimaryCompany>(requestObject, "GetPrimaryCompanyByCompanyName");
        }

        public async Task<PrimaryCompany> RequestGetPrimaryCompanyByCustomerCode(String requestObject)
        {
            return await Post<String,PrimaryCompany>(requestObject, "GetPrimaryCompanyByCustomerCode");
        }

        public async Task<PrimaryCompany> RequestGetPrimaryCompanyByLoginCode(String requestObject)
        {
            return await Post<String,PrimaryCompany>(requestObject, "GetPrimaryCompanyByLoginCode");
        }

        public async Task<CustomerCodeList> RequestGetPrimaryCompanyList()
        {
            return await Post<String, CustomerCodeList>("", "GetPrimaryCompanyList");
        }

        /// <summary>
        /// The long id is sent as a bare JSON number. The string reply is returned as deserialized,
        /// or null after failure.
        /// </summary>
        public async Task<string> RequestGetProcessingResponse(long requestObject)
        {
            return await Post<long,String>(requestObject, "GetProcessingResponse");
        }

        public async Task<CompanyAddress> RequestGetResellerCustomerCompany(string customerCode)
        {
            var args = new Dictionary<string,string>();
            args.Add("customerCode",customerCode);
            return await Post<Dictionary<string,string>,CompanyAddress>(args, "GetResellerCustomerCompany");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<RouteManifest> RequestGetRouteManifest(RouteManifestRequest requestObject)
        {
            return await Post<RouteManifestRequest,RouteManifest>(requestObject, "GetRouteManifest");
        }

        public async Task<CustomerRoutesScheduleList> RequestGetRoutesForCustomers(CustomerCodeList requestObject)
        {
            return await Post<CustomerCodeList,CustomerRoutesScheduleList>(requestObject, "GetRoutesForCustomers");
        }

        public async Task<ServiceLevelResult> RequestGetServiceLevel(String requestObject)
        {
            return await Post<String,ServiceLevelResult>(requestObject, "GetServiceLevel");
        }

        public async Task<ServiceLevelColours> RequestGetServiceLevelColours()
        {
            return await Post<String, ServiceLevelColours>("", "GetServiceLevelColours");
        }

        public async Task<ServiceLevelList> RequestGetServiceLevels()
        {
            return await Post<String, ServiceLevelList>("", "GetServiceLevels");
        }

        public async Task<ServiceLevelListDetailed> RequestGetServiceLevelsDetailed()
        {
            return await Post<String, ServiceLevelListDetailed>("", "GetServiceLevelsDetailed");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<WebLogCarrierList> RequestGetSOAPCarrierList()
        {
            return await Post<String, WebLogCarrierList>("", "GetSOAPCarrierList");
        }

        public async Task<String> RequestGetSOAPLogContents(string carrierId, string logType, string logName)
        {
            var args = new Dictionary<string,string>();
            args.Add("carrierId",carrierId);
            args.Add("logType",logType);
            args.Add("logName",logName);
            return await Post<Dictionary<string,string>,String>(args, "GetSOAPLogContents");
        }

        public async Task<WebLogList> RequestGetSOAPLogList(string carrierId)
        {
            var args = new Dictionary<string,string>();
            args.Add("carrierId",carrierId);
            return await Post<Dictionary<string,string>,WebLogList>(args, "GetSOAPLogList");
        }

        public async Task<WebLogList> RequestGetSOAPLogs(string carrierId, string jobType)
        {
            var args = new Dictionary<string,string>();
            args.Add("carrierId",carrierId);
            args.Add("jobType",jobType);
            return await Post<Dictionary<string,string>,WebLogList>(args, "GetSOAPLogs");
        }

        public async Task<StaffList> RequestGetStaff()
        {
            return await Post<String, StaffList>("", "GetStaff");
        }

        public async Task<StaffAndRolesList> RequestGetStaffAndRoles()
        {
            return await Post<String, StaffAndRolesList>("", "GetStaffAndRoles");
        }

        public async Task<Staff> RequestGetStaffMember(string staffId)
        {
            var args = new Dictionary<string,string>();
            args.Add("staffId",staffId);
            return await Post<Dictionary<string,string>,Staff>(args, "GetStaffMember");
        }

        public async Task<Notes> RequestGetStaffNotes(string staffId)
        {
            var args = new Dictionary<string,string>();
            args.Add("staffId",staffId);
            return await Post<Dictionary<string,string>,Notes>(args, "GetStaffNotes");
        }

        public async Task<StaffShifts> RequestGetStaffShifts()
        {
            return await Post<String, StaffShifts>("", "GetStaffShifts");
        }

        /// <summary>
        /// Returns null after two failed attempts when RethrowCommunicationsException is clear. A
        /// caller that reads fields of the result needs to check for null.
        /// </summary>
        public async Task<Trip> RequestGetTrip(GetTrip requestObject)
        {
            return await Post<GetTrip,Trip>(requestObject, "GetTrip");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<TripIdList> RequestGetTripIdsByStatusAndLocationAndServiceLevel(StatusAndLocationAndServiceLevel requestObject)
        {
            return await Post<StatusAndLocationAndServiceLevel,TripIdList>(requestObject, "GetTripIdsByStatusAndLocationAndServiceLevel");
        }

        public async Task<TripList> RequestGetTrips(TripIdList requestObject)
        {
            return await Post<TripIdList,TripList>(requestObject, "GetTrips");
        }

        public async Task<TripList> RequestGetTripsByStatus(StatusRequest requestObject)
        {
            return await Post<StatusRequest,TripList>(requestObject, "GetTripsByStatus");
        }

        public async Task<TripList> RequestGetTripsForDriver(String requestObject)
        {
            return await Post<String,TripList>(requestObject, "GetTripsForDriver");
        }

        public async Task<TripList> RequestGetTripsStartingWith(SearchTripsByStatus requestObject)
        {
            return await Post<SearchTripsByStatus,TripList>(requestObject, "GetTripsStartingWith");
        }

        public async Task<WebLogCarrierList> RequestGetWebJobCarrierList()
        {
            return await Post<String, WebLogCarrierList>("", "GetWebJobCarrierList");
        }

        public async Task<String> RequestGetWebJobContents(string carrierId, string jobType, string jobName)
        {
            var args = new Dictionary<string,string>();
            args.Add("carrierId",carrierId);
            args.Add("jobType",jobType);
            args.Add("jobName",jobName);
            return await Post<Dictionary<string,string>,String>(args, "GetWebJobContents");
        }

        public async Task<WebLogList> RequestGetWebJobList(string carrierId)
        {
            var args = new Dictionary<string,string>();
            args.Add("carrierId",carrierId);
            return await Post<Dictionary<string,string>,WebLogList>(args, "GetWebJobList");
        }

        public async Task<WebLogList> RequestGetWebJobs(string carrierId, string jobType)
        {
            var args = new Dictionary<string,string>();
            args.Add("carrierId",carrierId);
            args.Add("jobType",jobType);
            return await Post<Dictionary<string,string>,WebLogList>(args, "GetWebJobs");
        }

        /// <summary>
        /// The whole GpsPoints object is sent in one request, and the reply is discarded, so any
        /// server-side rejection shows only on the console.
        /// </summary>
        public async Task RequestGps(GpsPoints requestObject)
        {
            await Post<GpsPoints,string>(requestObject, "Gps");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestHasRoute(string customerCode, string routeName)
        {
            var args = new Dictionary<string,string>();
            args.Add("customerCode",customerCode);
            args.Add("routeName",routeName);
            return await Post<Dictionary<string,string>,Boolean>(args, "HasRoute");
        }

        public async Task<long> RequestImportCustomers(AddUpdateCustomer requestObject)
        {
            return await Post<AddUpdateCustomer,long>(requestObject, "ImportCustomers");
        }

        public async Task<long> RequestImportRoutes(RouteAndCompanyAddresses requestObject)
        {
            return await Post<RouteAndCompanyAddresses,long>(requestObject, "ImportRoutes");
        }

        public async Task<Settings> RequestImportSettings()
        {
            return await Post<String, Settings>("", "ImportSettings");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestIsDebug()
        {
            return await Post<String, Boolean>("", "IsDebug");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestIsDriver(String requestObject)
        {
            return await Post<String,Boolean>(requestObject, "IsDriver");
        }

        public async Task<Boolean> RequestIsIds()
        {
            return await Post<String, Boolean>("", "IsIds");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestIsNewCarrier()
        {
            return await Post<String, Boolean>("", "IsNewCarrier");
        }

        public async Task<Boolean> RequestIsPasswordValid(String requestObject)
        {
            return await Post<String,Boolean>(requestObject, "IsPasswordValid");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestIsProcessRunning(long requestObject)
        {
            return await Post<long,Boolean>(requestObject, "IsProcessRunning");
        }

        public async Task<Boolean> RequestIsTripIdValid(String requestObject)
        {
            return await Post<String,Boolean>(requestObject, "IsTripIdValid");
        }

        public async Task RequestLocationDeliveries(LocationDeliveries requestObject)
        {
             await Post<LocationDeliveries,string>(requestObject, "LocationDeliveries");
        }

        /// <summary>
        /// The eight arguments are sent under the short keys exactly as named. The String reply is
        /// returned as the server sent it, or as null after two failures. Nothing from the reply is
        /// stored in this client, so a caller that wants it used for later requests must set
        /// AuthorisationToken itself.
        /// </summary>
        public async Task<String> RequestLogin(string pgm, string c, string u, string p, string t, string v, string d, string ut)
        {
            var args = new Dictionary<string,string>();
            args.Add("pgm",pgm);
            args.Add("c",c);
            args.Add("u",u);
            args.Add("p",p);
            args.Add("t",t);
            args.Add("v",v);
            args.Add("d",d);
            args.Add("ut",ut);
            return await Post<Dictionary<string,string>,String>(args, "Login");
        }

        /// <summary>
        /// Same argument set and body shape as RequestLogin, sent to a different action.
        /// </summary>
        public async Task<String> RequestLoginAsDriver(string pgm, string c, string u, string p, string t, string v, string d, string ut)
        {
            var args = new Dictionary<string,string>();
            args.Add("pgm",pgm);
            args.Add("c",c);
            args.Add("u",u);
            args.Add("p",p);
            args.Add("t",t);
            args.Add("v",v);
            args.Add("d",d);
            args.Add("ut",ut);
            return await Post<Dictionary<string,string>,String>(args, "LoginAsDriver");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestLogSOAP(WebLog requestObject)
        {
            return await Post<WebLog,Boolean>(requestObject, "LogSOAP");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestLogWebJob(WebLog requestObject)
        {
            return await Post<WebLog,Boolean>(requestObject, "LogWebJob");
        }

        public async Task<MenuPreference> RequestMenuPreferences()
        {
            return await Post<String, MenuPreference>("", "MenuPreferences");
        }

        public async Task RequestPickupByBarcode(Customers.Priority.PickupByBarcode requestObject)
        {
            await Post<Customers.Priority.PickupByBarcode,string>(requestObject, "PickupByBarcode");
        }

        /// <summary>
        /// A cheap round trip through the full request path, including token lookup and one retry.
        /// It returns null instead of throwing when both attempts fail and
        /// RethrowCommunicationsException is clear.
        /// </summary>
        public async Task<String> RequestPing()
        {
            return await Post<String, String>("", "Ping");
        }

        public async Task<long> RequestPingTime()
        {
            return await Post<string, long>("", "PingTime");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestLANVARIA_AddUpdateInventory(LanvariaInventoryList requestObject)
        {
            // The actions with the upper-case prefix work like the rest: the prefix is only part
            // of the action name appended to the path.
            await Post<LanvariaInventoryList,string>(requestObject, "LANVARIA_AddUpdateInventory");
        }

        public async Task RequestLANVARIA_AddUpdateRoutes(LanvariaRoutes requestObject)
        {
            await Post<LanvariaRoutes,string>(requestObject, "LANVARIA_AddUpdateRoutes");
        }

        public async Task RequestLANVARIA_ClaimSatchels(_Customers.Lanvaria.ClaimSatchels requestObject)
        {
            await Post<_Customers.Lanvaria.ClaimSatchels,string>(requestObject, "LANVARIA_ClaimSatchels");
        }

        public async Task RequestLANVARIA_ClaimTrips(ClaimTrips requestObject)
        {
            await Post<ClaimTrips,string>(requestObject, "LANVARIA_ClaimTrips");
        }

        public async Task RequestLANVARIA_DeleteInventory(LanvariaInventoryList requestObject)
        {
            await Post<LanvariaInventoryList,string>(requestObject, "LANVARIA_DeleteInventory");
        }

        public async Task RequestLANVARIA_DeletePostcodes(LanvariaDeletePostCodes requestObject)
        {
            await Post<LanvariaDeletePostCodes,string>(requestObject, "LANVARIA_DeletePostcodes");
        }

        public async Task RequestLANVARIA_DeleteRoutes(LanvariaDeleteRoutes requestObject)
        {
            await Post<LanvariaDeleteRoutes,string>(requestObject, "LANVARIA_DeleteRoutes");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<TripList> RequestLANVARIA_FindTripsDetailedUpdatedSince(LanvariaFindSince requestObject)
        {
            return await Post<LanvariaFindSince,TripList>(requestObject, "LANVARIA_FindTripsDetailedUpdatedSince");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestLANVARIA_Futile(_Customers.Lanvaria.Futile requestObject)
        {
            await Post<_Customers.Lanvaria.Futile,string>(requestObject, "LANVARIA_Futile");
        }

        public async Task<LanvariaInventoryList> RequestLANVARIA_GetInventory()
        {
            return await Post<String, LanvariaInventoryList>("", "LANVARIA_GetInventory");
        }

        public async Task<LanvariaRoutes> RequestLANVARIA_GetRoutes()
        {
            return await Post<String, LanvariaRoutes>("", "LANVARIA_GetRoutes");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Int64> RequestLANVARIA_PostCodeToRouteImport(String requestObject)
        {
            return await Post<String,Int64>(requestObject, "LANVARIA_PostCodeToRouteImport");
        }

        /// <summary>
        /// Two arguments go in one JSON object. The reply is discarded, so the caller learns of a
        /// failure only through RethrowCommunicationsException.
        /// </summary>
        public async Task RequestLANVARIA_ResendeBOL(string tripId, string emailAddress)
        {
            var args = new Dictionary<string,string>();
            args.Add("tripId",tripId);
            args.Add("emailAddress",emailAddress);
            await Post<Dictionary<string,string>,string>(args, "LANVARIA_ResendeBOL");
        }

        public async Task RequestLANVARIA_UpdateSatchel(_Customers.Lanvaria.Satchel requestObject)
        {
            await Post<_Customers.Lanvaria.Satchel,string>(requestObject, "LANVARIA_UpdateSatchel");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<TripUpdate> RequestLANVARIA_updateTripDetailedQuick(TripUpdate requestObject)
        {
            return await Post<TripUpdate,TripUpdate>(requestObject, "LANVARIA_updateTripDetailedQuick");
        }

        public async Task RequestLANVARIA_VerifySatchel(_Customers.Lanvaria.VerifySatchel requestObject)
        {
            await Post<_Customers.Lanvaria.VerifySatchel,string>(requestObject, "LANVARIA_VerifySatchel");
        }

        public async Task<Preferences> RequestPreferences()
        {
            return await Post<String, Preferences>("", "Preferences");
        }

        public async Task<Customers.Priority.PriorityDriverCommissions> RequestPriorityGetDriverCommission(Customers.Priority.PriorityDriverCommissionRange requestObject)
        {
            return await Post<Customers.Priority.PriorityDriverCommissionRange,Customers.Priority.PriorityDriverCommissions>(requestObject, "PriorityGetDriverCommission");
        }

        public async Task<Customers.Priority.PriorityDeviceRoutes> RequestPriorityGetRouteNamesForDevice()
        {
            return await Post<String, Customers.Priority.PriorityDeviceRoutes>("", "PriorityGetRouteNamesForDevice");
        }

        public async Task<TripList> RequestPriorityGetUnCalculatedDriverCommission(DateTimeOffset requestObject)
        {
            return await Post<DateTimeOffset,TripList>(requestObject, "PriorityGetUnCalculatedDriverCommission");
        }

        public async Task<TripList> RequestPriorityGetUnCalculatedDriverCommissionForDriver(Customers.Priority.PriorityDriverCommissionRange requestObject)
        {
            return await Post<Customers.Priority.PriorityDriverCommissionRange,TripList>(requestObject, "PriorityGetUnCalculatedDriverCommissionForDriver");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestPriorityUpdateDriverCommission(Customers.Priority.UpdateDriverCommission requestObject)
        {
            return await Post<Customers.Priority.UpdateDriverCommission,Boolean>(requestObject, "PriorityUpdateDriverCommission");
        }

        public async Task RequestPriorityUpdatePickupAddress(Customers.Priority.UpdatePickupAddress requestObject)
        {
            await Post<Customers.Priority.UpdatePickupAddress,string>(requestObject, "PriorityUpdatePickupAddress");
        }

        /// <summary>
        /// The plain string is sent as a quoted JSON string, not as a form value.
        /// </summary>
        public async Task RequestPushTripsToDriver(string requestObject)
        {
            await Post<string,string>(requestObject, "PushTripsToDriver");
        }

        public async Task RequestRemoveCompaniesFromRoute(RouteCompanyList requestObject)
        {
            await Post<RouteCompanyList,string>(requestObject, "RemoveCompaniesFromRoute");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestRenameRole(RoleRename requestObject)
        {
            await Post<RoleRename,string>(requestObject, "RenameRole");
        }

        public async Task RequestRenameRoute(string programName, string customerCode, string oldRouteName, string newRouteName)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("customerCode",customerCode);
            args.Add("oldRouteName",oldRouteName);
            args.Add("newRouteName",newRouteName);
            await Post<Dictionary<string,string>,string>(args, "RenameRoute");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestRenameStaffNote(string programName, string staffId, string oldNoteName, string newNoteName)
        {
            var args = new Dictionary<string,string>();
            args.Add("programName",programName);
            args.Add("staffId",staffId);
            args.Add("oldNoteName",oldNoteName);
            args.Add("newNoteName",newNoteName);
            await Post<Dictionary<string,string>,string>(args, "RenameStaffNote");
        }

        /// <summary>
        /// Same argument set and body shape as RequestLogin, sent to its own action.
        /// </summary>
        public async Task<String> RequestResellerCustomerLogin(string pgm, string c, string u, string p, string t, string v, string d, string ut)
        {
            var args = new Dictionary<string,string>();
            args.Add("pgm",pgm);
            args.Add("c",c);
            args.Add("u",u);
            args.Add("p",p);
            args.Add("t",t);
            args.Add("v",v);
            args.Add("d",d);
            args.Add("ut",ut);
            return await Post<Dictionary<string,string>,String>(args, "ResellerCustomerLogin");
        }

        public async Task<Roles> RequestRoles()
        {
            return await Post<String, Roles>("", "Roles");
        }

        public async Task<RouteLookupSummaryList> RequestRouteLookup(RouteLookup requestObject)
        {
            return await Post<RouteLookup,RouteLookupSummaryList>(requestObject, "RouteLookup");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<WebLogList> RequestSearchSOAPLogs(WebLogSearch requestObject)
        {
            return await Post<WebLogSearch,WebLogList>(requestObject, "SearchSOAPLogs");
        }

        public async Task<TripList> RequestSearchTrips(SearchTrips requestObject)
        {
            return await Post<SearchTrips,TripList>(requestObject, "SearchTrips");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<WebLogList> RequestSearchWebJobLogs(WebLogSearch requestObject)
        {
            return await Post<WebLogSearch,WebLogList>(requestObject, "SearchWebJobLogs");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestSetCommissionCalculated(string tripId)
        {
            var args = new Dictionary<string,string>();
            args.Add("tripId",tripId);
            await Post<Dictionary<string,string>,string>(args, "SetCommissionCalculated");
        }

        public async Task RequestSignOut(SignOut requestObject)
        {
            await Post<SignOut,string>(requestObject, "SignOut");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestSoapError(CrashReport requestObject)
        {
            await Post<CrashReport,string>(requestObject, "SoapError");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<StaffLookupSummaryList> RequestStaffLookup(StaffLookup requestObject)
        {
            return await Post<StaffLookup,StaffLookupSummaryList>(requestObject, "StaffLookup");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestStaffMemberExists(String requestObject)
        {
            return await Post<String,Boolean>(requestObject, "StaffMemberExists");
        }

        public async Task<Roles> RequestStaffMemberRoles(String requestObject)
        {
            return await Post<String,Roles>(requestObject, "StaffMemberRoles");
        }

        public async Task<string> RequestStartUpSite()
        {
            return await Post<String, String>("", "StartUpSite");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task<Boolean> RequestTripExits(String requestObject)
        {
            return await Post<String,Boolean>(requestObject, "TripExits");
        }

        /// <summary>
        /// Sent as an object with program and tripId. This method and the next differ only in the
        /// action name.
        /// </summary>
        public async Task RequestTripReadByDriver(string program, string tripId)
        {
            var args = new Dictionary<string,string>();
            args.Add("program",program);
            args.Add("tripId",tripId);
            await Post<Dictionary<string,string>,string>(args, "TripReadByDriver");
        }

        public async Task RequestTripReceivedByDevice(string program, string tripId)
        {
            var args = new Dictionary<string,string>();
            args.Add("program",program);
            args.Add("tripId",tripId);
            await Post<Dictionary<string,string>,string>(args, "TripReceivedByDevice");
        }

        public async Task RequestUpdateCompanyShifts(UpdateCompanyShifts requestObject)
        {
            await Post<UpdateCompanyShifts,string>(requestObject, "UpdateCompanyShifts");
        }

        public async Task RequestUpdateCustomerCompany(UpdateCustomerCompany requestObject)
        {
            await Post<UpdateCustomerCompany,string>(requestObject, "UpdateCustomerCompany");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestUpdateImportSettings(Settings requestObject)
        {
            await Post<Settings,string>(requestObject, "UpdateImportSettings");
        }

        public async Task RequestUpdateOptionsInRoute(RouteUpdate requestObject)
        {
            await Post<RouteUpdate,string>(requestObject, "UpdateOptionsInRoute");
        }

        public async Task RequestUpdatePreference(Preference requestObject)
        {
            await Post<Preference,string>(requestObject, "UpdatePreference");
        }

        public async Task RequestUpdateRouteSchedule(RouteScheduleUpdate requestObject)
        {
            await Post<RouteScheduleUpdate,string>(requestObject, "UpdateRouteSchedule");
        }

        public async Task RequestUpdateStaffMember(UpdateStaffMemberWithRolesAndZones requestObject)
        {
            await Post<UpdateStaffMemberWithRolesAndZones,string>(requestObject, "UpdateStaffMember");
        }

        public async Task RequestUpdateStaffShifts(StaffShiftsUpdate requestObject)
        {
            await Post<StaffShiftsUpdate,string>(requestObject, "UpdateStaffShifts");
        }

        public async Task RequestUpdateTripFromDevice(DeviceTripUpdate requestObject)
        {
            await Post<DeviceTripUpdate,string>(requestObject, "UpdateTripFromDevice");
        }

        public async Task RequestUpdateTripServiceLevel(TripServiceLevelUpdate requestObject)
        {
            await Post<TripServiceLevelUpdate,string>(requestObject, "UpdateTripServiceLevel");
        }

        public async Task RequestUpdateTripStatus(TripUpdateStatus requestObject)
        {
            await Post<TripUpdateStatus,string>(requestObject, "UpdateTripStatus");
        }

        // ReSharper disable once UnusedMember.Global
        public async Task RequestUploadPopPodImage(NamedStream stream)
        {
            // The only method that sends a stream. The body is multipart, with the stream as the
            // file part and the empty JSON string as the second part, and a null or empty stream
            // sends just the JSON. Each of the two attempts rewinds and rereads the stream from
            // position 0, so it must stay open and seekable until the call completes.
            await Post<string,string>("", "UploadPopPodImage",stream);
        }

        /// <summary>
        /// Like every parameterless read, this returns null when both attempts fail and
        /// RethrowCommunicationsException is clear.
        /// </summary>
        public async Task<Zones> RequestZones()
        {
            return await Post<String, Zones>("", "Zones");
        }

    }
}
