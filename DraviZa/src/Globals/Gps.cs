using System;
using AzureRemoteService;
using DraviZa.Modifications;
using Protocol.Data;
using Utils;

namespace Globals {
   public static class Gps {
      public static event EventHandler<GpsPoint> OnPositionChanged;

      private static GpsPoint _CurrentGpsPoint = new();

      /// <summary>
      /// Set by the platform at each fix; listeners are told of each one.
      /// </summary>
      public static GpsPoint CurrentGpsPoint {
         get => _CurrentGpsPoint;
         set {
            _CurrentGpsPoint = value;
            OnPositionChanged?.Invoke( null, value );
         }
      }

      public class GpsViewModel {
         public static GpsViewModel Instance { get; } = new();

         private bool Started;

         /// <summary>
         /// From now on each fix is sent to the server while a driver is signed in.
         /// </summary>
         public void Start() {
            if( !Started ) {
               Started = true;
               OnPositionChanged += ( _, point ) => {
                  if( Users.UserName.IsNotNullOrWhiteSpace() )
                     Tasks.RunVoid( () => Azure.Client.RequestGps( new GpsPoints { point } ).Wait() );
               };
            }
         }
      }
   }
}
