/*
 * Hands out device connections keyed by the string form of the IP address, creating one per
 * address and reusing it while it stays tracked. Both Connect overloads go through DoConnect,
 * which connects only when the connection is not connected already. A new connection joins the map
 * only after its connect returns Ok, and any other status is thrown as a GhsApiException.
 * Disconnect closes, untracks and disposes a connection. Disposing closes, disposes and forgets
 * every tracked one.
 */
using System;
using System.Collections.Generic;
using System.Net;
using GenDaq.Api.Enums;

namespace GenDaq.Api;

public class GenDaqApi : IGenDaqApi, IDisposable
{
    /// <summary>
    /// Returned unchanged through IGenDaqApi.ClientApiVersion.
    /// </summary>
    private const Int32 CLIENT_VERSION_NUMBER = 8;

    private const Int32 Handle = 1;
    /// <summary>
    /// Set only by an explicit Dispose, so any later Dispose call returns at once.
    /// </summary>
    private Boolean m_bDisposed;
    
    /// <summary>
    /// List of active connections
    /// </summary>
    private Dictionary<String, IGenDaqApiConnection> m_GenDaqApiConnections = new Dictionary<String, IGenDaqApiConnection>();
    
    /// <summary>
    /// Constructor
    /// </summary>
    public GenDaqApi()
    {
                       
    }

    /// <summary>
    /// Destructor
    /// </summary>
    ~GenDaqApi()
    {
        Dispose(false);
    }
    
    Int32 IGenDaqApi.ClientApiVersion
    {
        get { return CLIENT_VERSION_NUMBER; }
    }
    
    IGenDaqApiConnection IGenDaqApi.Connect(IPAddress endPoint)
    {
        return DoConnect(endPoint);
    }

    IGenDaqApiConnection IGenDaqApi.Connect(IPAddress endPoint, TimeSpan recvTimeout, TimeSpan sendTimeout)
    {
        return DoConnect(endPoint, recvTimeout, sendTimeout);
    }

    /// <summary>
    /// Returns false for null without touching the map; otherwise it closes, then untracks by the
    /// connection's IPAddress, then disposes.
    /// </summary>
    Boolean IGenDaqApi.Disconnect(IGenDaqApiConnection genDaqApiConnection)
    {
        if (genDaqApiConnection == null)
        {
            return false;
        }
        genDaqApiConnection.Close();
        RemoveFromList(genDaqApiConnection);
        if (genDaqApiConnection is IDisposable)
        {
            genDaqApiConnection.Dispose();
        }
        genDaqApiConnection = null;
        
        
        return true;
    }

    /// <summary>
    /// A failed connect on a new connection leaves the map unchanged, so the next call for that
    /// address builds a fresh connection.
    /// </summary>
    IGenDaqApiConnection DoConnect(IPAddress endPoint)
    {
        string ipAddress = endPoint.ToString();

        bool bRetValExists = true;
        
        GenDaqApiConnection genDaqApiConnection = null;
        IGenDaqApiConnection retVal;

        if (m_GenDaqApiConnections.ContainsKey(ipAddress))
        {
            retVal = m_GenDaqApiConnections[ipAddress];
            genDaqApiConnection = retVal as GenDaqApiConnection;
        }
        else
        {
            genDaqApiConnection = new GenDaqApiConnection(this, ipAddress);
            retVal = genDaqApiConnection;
            bRetValExists = false;
        }
        
        GhsReturnValue retStatus = GhsReturnValue.Ok;
        // A connection that is tracked but no longer connected is reconnected here rather than
        // replaced.
        if (!retVal.IsConnected)
        {
            retStatus = genDaqApiConnection.Connect();
        }

        if (retStatus == GhsReturnValue.Ok)
        {
            // Only new connections are added; a reused one is already in the map.
            if(!bRetValExists)
            {
                m_GenDaqApiConnections.Add(retVal.IPAddress, retVal);
            } 
            return genDaqApiConnection;
        }

        // A new connection that failed is not tracked, so it is released here. A failure from a
        // new or a reconnecting connection reaches the caller only as this exception.
        if (!bRetValExists)
        {
            genDaqApiConnection.Dispose();
        }
        throw new GhsApiException(retStatus);
    }



    /// <summary>
    /// Same lookup and tracking as the overload without timeouts, but the timeouts are passed only
    /// when a connect happens. A connection that is already connected keeps the timeouts it had.
    /// </summary>
    IGenDaqApiConnection DoConnect(IPAddress endPoint, TimeSpan recvTimeout, TimeSpan sendTimeout)
    {
        string ipAddress = endPoint.ToString();

        bool bRetValExists = true;
        
        GenDaqApiConnection genDaqApiConnection = null;
        IGenDaqApiConnection retVal;
        
        if (m_GenDaqApiConnections.ContainsKey(ipAddress))
        {
            retVal = m_GenDaqApiConnections[ipAddress];
            genDaqApiConnection = retVal as GenDaqApiConnection;
        }
        else
        {
            genDaqApiConnection = new GenDaqApiConnection(this, ipAddress);
            retVal = genDaqApiConnection;
            bRetValExists = false;
        }
        
        GhsReturnValue retStatus = GhsReturnValue.Ok;
        if (!retVal.IsConnected)
        {
            retStatus = genDaqApiConnection.Connect(recvTimeout, sendTimeout);
        }

        if (retStatus == GhsReturnValue.Ok)
        {
            if(!bRetValExists)
            {
                m_GenDaqApiConnections.Add(retVal.IPAddress, retVal);
            } 
            return genDaqApiConnection;
        }

        if (!bRetValExists)
        {
            genDaqApiConnection.Dispose();
        }
        throw new GhsApiException(retStatus);
    }
    
    /// <summary>
    /// Deletes closes all still active connections
    /// </summary>
    private void ClearConnectionList()
    {
        if (m_GenDaqApiConnections == null)
        {
            return;
        }
        // Close is skipped for connections that are already disconnected, but every tracked
        // connection is disposed.
        foreach (KeyValuePair<String, IGenDaqApiConnection> pair in m_GenDaqApiConnections)
        {
            IGenDaqApiConnection genDaqApiConnection = pair.Value;
            if (genDaqApiConnection.IsConnected)
            {
                genDaqApiConnection.Close();
            }
            genDaqApiConnection.Dispose();
            genDaqApiConnection = null;
        }
        // Cleared after the loop, because removing entries while enumerating the dictionary would
        // throw.
        m_GenDaqApiConnections.Clear();
    }

    /// <summary>
    /// Removes connection from internal tracking. Will not close or delete the connection.
    /// </summary>
    /// <param name="genDaqApiConnection"></param>
    internal void RemoveFromList(IGenDaqApiConnection genDaqApiConnection)
    {
        // Untracks by the connection's IPAddress; Dictionary.Remove just returns false when no
        // entry matches.
        m_GenDaqApiConnections?.Remove(genDaqApiConnection.IPAddress);
    }
    
    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Connections are released and the flag is set only when disposing is true.
    /// </summary>
    protected virtual void Dispose(Boolean disposing)
    {
        if (m_bDisposed)
        {
            return;
        }

        if (disposing)
        {
            /*
             * Free all ressources
             */
            ClearConnectionList();
            m_bDisposed = true;
        }
    }

    #endregion
    
}
