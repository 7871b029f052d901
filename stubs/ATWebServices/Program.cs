// Stand-in for AT's web services (which can't be reached from here): runs the stand-in as a program.
//   mono ATWebServices.exe [--port 8123] [--data <dir>]
using System;
using System.Linq;
using System.Threading;

namespace ATWebServices
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8123;
			// default: ./data, else the project's data folder seen from bin/<config>/net48
			string data = System.IO.Directory.Exists("data") ? "data"
				: System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "data");
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
				else if (args[i] == "--data") data = args[i + 1];
				else { Console.Error.WriteLine("usage: ATWebServices.exe [--port N] [--data DIR]"); return 2; }
			}
			ATStandIn standIn = new ATStandIn { Log = Console.Out };
			standIn.Start(data, port);
			Console.WriteLine("AT stand-in listening on 127.0.0.1:" + standIn.Port + " (http_proxy=http://127.0.0.1:" + standIn.Port
				+ "), services: " + string.Join(" ", standIn.Services.SelectMany(s => s.Paths)));
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
