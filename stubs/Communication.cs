// Stand-in for the host program's bus and the device on it (NetworkLayout, CommLayer,
// CommLayerInterface): a node holds its memory banks as bytes, and reads are answered from them.
using System;
using System.Collections.Generic;

namespace NetworkLayout
{
    /// <summary>
    /// A device on the bus; its caller fills its memory banks.
    /// </summary>
    public class NetworkNode
    {
        public Dictionary<ushort, byte[]> MemoryBanks { get; } = new Dictionary<ushort, byte[]>();
    }
}

namespace CommLayerInterface
{
    using NetworkLayout;

    public interface ICommunicationManager
    {
        /// <summary>
        /// Reads length bytes at address of a memory bank of node; null when the device gives no answer.
        /// </summary>
        byte[] ReadMemoryBank(NetworkNode node, ushort bank, byte address, int length);
    }
}

namespace CommLayer
{
    using CommLayerInterface;
    using NetworkLayout;

    /// <summary>
    /// A response of the device: the address asked and the bytes read there.
    /// </summary>
    public class CommunicationMessage
    {
        public CommunicationMessage(byte addr, byte[] data)
        {
            Addr = addr;
            Data = data;
        }

        public byte Addr { get; }
        public byte[] Data { get; }
    }

    public class CommunicationManager : ICommunicationManager
    {
        public byte[] ReadMemoryBank(NetworkNode node, ushort bank, byte address, int length)
        {
            byte[] memory;
            if (!node.MemoryBanks.TryGetValue(bank, out memory) || address + length > memory.Length)
                return null;

            var data = new byte[length];
            Array.Copy(memory, address, data, 0, length);
            return data;
        }
    }
}
