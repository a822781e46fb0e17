/*
 * A short example of the library: connects to the mainframe at the address given on the command
 * line, prints the mainframe information and each slot's recorder with its channel count, and
 * disconnects.
 */
using System;
using System.Net;
using GenDaq.Api.Enums;

namespace GenDaq.Api.Example
{
    internal static class Program
    {
        /// <summary>
        /// Main returns 2 for bad usage, 1 when anything throws, and 0 on success.
        /// </summary>
        private static int Main(string[] args)
        {
            // Exactly one argument must parse as an IP address; otherwise the usage text goes to
            // standard error.
            if (args.Length != 1 || !IPAddress.TryParse(args[0], out IPAddress address))
            {
                Console.Error.WriteLine("Usage: GenDaq.Api.Example.exe <mainframe IP address>");
                return 2;
            }
            try
            {
                using (IGenDaqApi api = new GenDaqApi())
                {
                    // The connection returned here serves every query below and is handed back to
                    // api.Disconnect at the end.
                    IGenDaqApiConnection connection = api.Connect(address);
                    connection.GetMainframeInformation(out string type, out string name, out string serialNumber, out string firmware);
                    Console.WriteLine("Mainframe {0}: {1}, serial number {2}, firmware {3}", name, type, serialNumber, firmware);
                    connection.GetSlotCount(out int slotCount);
                    // With slotCount 3 the loop visits slots A, B and C.
                    for (int slot = 0; slot < slotCount; slot++)
                    {
                        // Slots are lettered from A.
                        char slotId = (char)('A' + slot);
                        try
                        {
                            // Only the recorder type and name are kept. An empty slot throws
                            // GhsApiException with EmptySlot, which is caught below so the loop
                            // goes on; any other error leaves through the outer catch.
                            connection.GetRecorderInformation(slotId, out string recorderType, out string recorderName, out _, out _);
                            connection.GetChannelCount(slotId, out int channelCount);
                            Console.WriteLine("Slot {0}: {1} ({2}), {3} channels", slotId, recorderName, recorderType, channelCount);
                        }
                        catch (GhsApiException ex) when (ex.ReturnValue == GhsReturnValue.EmptySlot)
                        {
                            Console.WriteLine("Slot {0}: empty", slotId);
                        }
                    }
                    // If anything throws earlier, this call is skipped, but the using block still
                    // disposes api.
                    api.Disconnect(connection);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Failed: " + ex.Message);
                return 1;
            }
        }
    }
}
