// Stand-in for Unity's Application: only the folder where the game keeps its files. It is the
// folder named by the environment variable PERSISTENT_DATA_PATH, else the program's own folder;
// the example and the tests may point it elsewhere.
using System;

namespace UnityEngine
{
	public sealed class Application
	{
		public static string persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? AppContext.BaseDirectory;
	}
}
