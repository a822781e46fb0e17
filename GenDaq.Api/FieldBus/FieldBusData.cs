/*
 * Pairs a timestamp with an array of float values, the same outputs ReadNextSnapshot gives.
 */
namespace GenDaq.Api.FieldBus
{
    internal struct FieldBusData
    {
        public double timestamp;
        public float[] values;
    }
}
