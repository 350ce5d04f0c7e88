using System;

namespace VELRATO.TorvoVio.AndroidApp
{
	public static class AP
	{
		/// <summary>
		/// Base address of the public web service the app calls; the environment variable
		/// TORVOVIO_WEB_SERVICE points it elsewhere.
		/// </summary>
		public static string PublicWebService
		{
			get
			{
				return Environment.GetEnvironmentVariable("TORVOVIO_WEB_SERVICE") ?? "http://service.example/api";
			}
		}

		public static string FontFamilyString
		{
			get
			{
				return "Helvetica Neue";
			}
		}
	}
}
