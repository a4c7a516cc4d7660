/*
 * Checks whether any active TCP connection on this machine uses a given local port; lookup
 * failures are logged and reported as false, so callers never see an exception.
 */
using System;
using System.Net.NetworkInformation;
using log4net;
using log4net.Config;

namespace StripView
{
    internal class Utils
	{
		public static bool Netstat(int port)
		{
			try
			{
				// Evaluate all active tcp connections
				foreach (TcpConnectionInformation curConnection in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections())
				{
					if (curConnection.LocalEndPoint.Port == port)
						return true;
				}
			}
			catch (Exception err)
			{
				LogManager.GetLogger(typeof(Utils)).Error("Netstat failed", err);
			}

			return false;
		}
	}
}
