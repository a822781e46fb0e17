using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GenDaq.Api.Models;
using System;
using GenDaq.Api.Enums;
using GenDaq.Api.FieldBus;

namespace GenDaq.Api
{
    internal partial class GenDaqClient : IDisposable
    {
        #region Public Methoden

        /// <summary>
        /// Ruft den Namen und die Maßeinheit der vollständigen Formel für die von GenDaq empfangenen Daten
        /// ab.
        /// </summary>
        /// <param name="formulaIndex">[in] Index der Formel</param>
        /// <param name="formulaName">[out] Name der Formel.</param>
        /// <param name="formulaUnit">[out] Maßeinheit der Formel.</param>
        /// <returns>Rückgabewert der Funktion.</returns>
        public GhsReturnValue GetFieldBusFormulaNameAndUnit(int formulaIndex, out string formulaName, out string formulaUnit)
        {
            // Aufbau der anzulegende Request
            ClientMessage request = new ClientMessage(
                jsonrpc: "2.0",
                method: "GetFieldBusDataNameAndUnit",
                id: ++m_iMessageId);

            // ObjectIndex carries the formula index the server should describe.
            request.MessageParams = new ClientMessageParams()
            {
                ObjectIndex = formulaIndex
            };

            // Liste von Json-Nachrichten aufbauen und ans Ziel senden
            string responseMsg = CreateSendAndReceiveMsg(request);

            // Antwort-Nachricht vorbereiten
            GhsReturnValue ghsReturnValue = ParseServerMessage(responseMsg);
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                /* Zurückgelieferte Werte auswerten
                 * 
                 * (Der Typ dynamic wird von C# nicht verifiziert und zur Laufzeit
                 * ausgewertet. So können alle Eigenschaften angesprochen werden,
                 * ohne das eine zusätzliche Klasse notwendig ist.)
                 */
                dynamic jsonResponse = JObject.Parse(responseMsg);
                // DataName and DataUnit are bound at runtime; a missing property yields null
                // rather than a compile error.
                formulaName = jsonResponse.result.DataName;
                formulaUnit = jsonResponse.result.DataUnit;
                // The server's own GHSReturnValue is returned, so Ok from ParseServerMessage does
                // not guarantee Ok to the caller; the dynamic value is converted to the enum at
                // runtime.
                return jsonResponse.result.GHSReturnValue;
            }

            // Out parameters must be assigned on every path, so failures report empty strings
            // instead of null.
            formulaName = String.Empty;
            formulaUnit = String.Empty;
            return ghsReturnValue;
        }




        /// <summary>
        /// Ermöglicht den Abruf der zyklisch gelieferten Feldbus-Daten.
        /// </summary>
        /// <param name="callType">[in] Synchroner oder asynchroner Aufruf.</param>
        /// <param name="timestamp">[out] Zeitstempel der gelesenen Daten.</param>
        /// <param name="values">Gelesene Daten.</param>
        /// <param name="overrun">TRUE, wenn ein Überlauf des Puffers stattgefunden hat.</param>
        /// <returns>Rückgabewert der Funktion.</returns>
        public GhsReturnValue ReadNextSnapshot(GhsFunctionCallType callType, out double timestamp, out float[] values, out bool overrun)
        {
            FieldBusData snapshot;

            // Schnappschuss lesen
            if (callType == GhsFunctionCallType.Blocking)
            {
                // Synchroner Aufruf
                snapshot = m_FieldBusBuffer.Read();
            }
            else
            {
                // Asynchroner Aufruf                     
                if (!m_FieldBusBuffer.TryRead(out snapshot))
                {
                    // Leerer Puffer                                 
                    timestamp = 0;
                    // An empty buffer still returns Ok, so a null values array is the only sign
                    // that no snapshot was available.
                    values = null;
                    overrun = false;
                    return GhsReturnValue.Ok;
                }
            }

            timestamp = snapshot.timestamp;
            values = snapshot.values;
            // Overrun is read from the buffer after the read, not from the snapshot itself.
            overrun = m_FieldBusBuffer.Overrun;

            return GhsReturnValue.Ok;
        }



        /// <summary>
        /// Empfängt Feldbus-Daten über die geöffnete Socket-Verbindung.
        /// Die empfangenen Daten werden in einen Puffer geschrieben.
        /// </summary>
        /// <returns>Rückgabewert der Funktion.</returns>
        public GhsReturnValue ReceiveFieldBusData()
        {
            // The formula count tells the connection how many values to expect per snapshot; a
            // null result means nothing complete was received and nothing is buffered.
            FieldBusData? snapshot = m_FieldBusConnection.ReceiveFieldBusData(m_nFieldBusFormulaCount);

            // Daten in Puffer schreiben
            if (snapshot.HasValue)
                m_FieldBusBuffer.Write(snapshot.Value);

            // Always Ok, even when no snapshot was received.
            return GhsReturnValue.Ok;
        }



        /// <summary>
        /// Fordert per Blockmodus einen Messdaten-Schnappschuss an.
        /// Die Rückgabeparameter nehmen die folgenden Werte an, wenn der
        /// Rückgabewert "Ok" liefert. Bei einem anderen Rückgabewert enthalten die
        /// Rückgabeparameter keine sinnvollen Werte.
        /// </summary>
        /// <param name="timestamp">[out] Zeitstempel der Daten.</param>
        /// <param name="formulaCount">[out] Anzahl der zurückgelieferten Messwerte.</param>
        /// <param name="values">[out] Werte.</param>
        /// <returns>Rückgabewert der Funktion.</returns>
        public GhsReturnValue RequestFieldBusSnapshot(out double timestamp, out int formulaCount, out float[] values)
        {
            // Aufbau des zu sendenden RequestSnapshot-Requests
            ClientMessage request = new ClientMessage("2.0", "RequestSnapshot", ++m_iMessageId);

            // Each request uses a fresh, incremented id.
            string responseMsg = CreateSendAndReceiveMsg(request);

            GhsReturnValue ghsReturnValue = ParseServerMessage(responseMsg);
            // The JSON is parsed twice: once for the status, then again for the result fields.
            if (ghsReturnValue == GhsReturnValue.Ok)
            {
                // Zurückgelieferte Werte auswerten
                dynamic jsonResponse = JObject.Parse(responseMsg);
                timestamp = jsonResponse.result.TimeStamp;
                // DataCount sizes the array, so the Data array must hold at least that many
                // entries or indexing throws at runtime.
                formulaCount = jsonResponse.result.DataCount;
                values = new float[formulaCount];

                for (int i = 0; i < formulaCount; i++)
                    values[i] = jsonResponse.result.Data[i];

                // Returns the server's GHSReturnValue, which may differ from the Ok that led here.
                return jsonResponse.result.GHSReturnValue;
            }

            // These defaults carry no meaning; callers must check the return value first.
            timestamp = 0;
            formulaCount = 0;
            values = null;
            return ghsReturnValue;
        }
        #endregion
    }
}
