/*
 * Pairs a stream with a name that defaults to empty.
 */
using System.IO;

namespace Pelrimex
{
	public class NamedStream
	{
		public Stream Stream;
		public string Name = "";
	}
}
