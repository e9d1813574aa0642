using System;
using System.Xml.Serialization;

namespace Notifications
{
  /// <summary>
  /// Copies of this struct share the same arrays; each chunk is null until assigned.
  /// </summary>
  struct ChunkSet
  {
    internal Byte[] Chunk1;
    internal Byte[] Chunk2;
    internal Byte[] Chunk3;
    internal Byte[] Chunk4;
    internal Byte[] Chunk5;
    internal Byte[] Chunk6;
    internal Byte[] Chunk7;
    internal Byte[] Chunk8;
  }

  enum ChunkSlot
  {
    /// <summary>
    /// Undiscovered is zero, the default of any unset ChunkSlot.
    /// </summary>
    Undiscovered,
    Discovered,
    Started,
    Restored,
    Stopped,
    Suspended,
    Unrestored
  }
}
