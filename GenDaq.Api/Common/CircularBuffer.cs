/*
 * A fixed-size ring of items kept in one array with two indices: items run from the read index up
 * to the write index, wrapping modulo the capacity. Write never waits, and when the ring is full
 * it drops the oldest item. Read waits on an auto-reset event until a Write signals it, while
 * TryRead returns at once. Enumeration walks the items from oldest to newest without removing any.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace GenDaq.Api.Common
{
    internal class CircularBuffer<T> : ICircularBuffer<T>
    {
        #region Ctor

        public CircularBuffer(int capacity)
        {
            if (capacity < 0)
                throw new ArgumentOutOfRangeException("capacity", "must be positive");
            _buffer = new T[capacity];
            _dataAvailable = new AutoResetEvent(false);
            // Clear resets the event, so the event has to be created first.
            Clear();
        }

        #endregion

        #region Properties

        public int Capacity => _buffer.Length;

        /// <summary>
        /// One slot always stays empty, so a full ring never looks empty and Count tops out at
        /// Capacity - 1; for example, capacity 8 with read 6 and write 2 gives 8 - 6 + 2 = 4.
        /// </summary>
        public int Count
        {
            get
            {
                if (_writeIndex < _readIndex)
                    return (Capacity - _readIndex + _writeIndex);

                return _writeIndex - _readIndex;
            }
        }

        /// <summary>
        /// Once set, it stays true until Clear.
        /// </summary>
        public bool Overrun { get; private set; }

        #endregion

        #region Non-Public Members

        private T[] _buffer;
        /// <summary>
        /// Slot the next Write fills.
        /// </summary>
        private int _writeIndex;
        /// <summary>
        /// Slot of the oldest unread item.
        /// </summary>
        private int _readIndex;
        private AutoResetEvent _dataAvailable;
        #endregion

        #region Public Apis
        public void Write(T item)
        {
            // With capacity 4, read 0 and write 3 (three items), a fourth Write finds (3+1)%4 == 0
            // and moves read to 1 to drop the oldest item, so Count stays 3.
            bool newOverrun = (_writeIndex + 1) % Capacity == _readIndex;
            if (newOverrun)
                _readIndex = (_readIndex + 1) % Capacity;

            _buffer[_writeIndex] = item;
            _writeIndex = (_writeIndex + 1) % Capacity;
            Overrun |= newOverrun;
            // The event is set only after the indices move, so a woken Read sees Count above zero.
            _dataAvailable.Set();
        }

        /// <summary>
        /// Blocks while the buffer is empty, until a Write brings data. The auto-reset event lets
        /// only one waiter through per Set.
        /// </summary>
        public T Read()
        {
            // Count is checked again after each wake, because TryRead may already have taken the
            // item, or a signal may be left over from before.
            while (Count == 0)
                _dataAvailable.WaitOne();

            var item = _buffer[_readIndex];
            _readIndex = (_readIndex + 1) % Capacity;
            return item;
        }

        /// <summary>
        /// Never waits, and leaves the event as it is.
        /// </summary>
        public bool TryRead(out T item)
        {
            if (Count == 0)
            {
                item = default(T);
                return false;
            }
            item = _buffer[_readIndex];
            _readIndex = (_readIndex + 1) % Capacity;
            return true;
        }

        public void Clear()
        {
            _writeIndex = 0;
            _readIndex = 0;
            Overrun = false;
            // Array slots keep their old items until they are overwritten. The reset drops any
            // pending signal.
            _dataAvailable.Reset();
        }

        public IEnumerator<T> GetEnumerator()
        {
            if (Count == 0 || Capacity == 0)
                yield break;

            // Count is read again on each pass, and no item is removed.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                _dataAvailable.Dispose();
        }
        #endregion
        #region Private members

        /// <summary>
        /// Index counts from the oldest item; with capacity 8 and read 6, index 3 maps to slot
        /// (6+3)%8 = 1.
        /// </summary>
        private T this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("index");
                return _buffer[(_readIndex + index) % Capacity];
            }
            set
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("index");
                _buffer[(_readIndex + index) % Capacity] = value;
            }
        }

        #endregion
    }

}
