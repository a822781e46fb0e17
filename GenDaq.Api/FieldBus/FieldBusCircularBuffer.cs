/*
 * Ring buffer of received field bus samples that also records how many formula values each sample
 * holds.
 */
using System;
using GenDaq.Api.Common;

namespace GenDaq.Api.FieldBus
{
    internal class FieldBusCircularBuffer : CircularBuffer<FieldBusData>
    {
        public Int32 FormulaCount { get; }

        public FieldBusCircularBuffer(Int32 nFormulaCount, Int32 capacity) : base(capacity)
        {
            FormulaCount = nFormulaCount;
        }
    }
}
