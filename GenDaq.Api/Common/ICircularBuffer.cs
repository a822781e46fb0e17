/*
 * Declares the ring buffer contract that CircularBuffer implements: blocking and non-blocking
 * reads, a sticky overrun flag, enumeration and disposal.
 */
using System;
using System.Collections.Generic;

namespace GenDaq.Api.Common
{
    internal interface ICircularBuffer<T> : IEnumerable<T>, IDisposable
    {
        int Capacity { get; }

        int Count { get; }

        bool Overrun { get; }

        void Write(T item);

        bool TryRead(out T item);
        T Read();

        void Clear();
    }

}
