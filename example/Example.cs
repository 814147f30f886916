#:project ../src/IOTools.csproj
// Prints each file under a folder that matches the patterns, with its size.
using System;
using TELTEVAN;

foreach (string f in IOTools.GetFiles(args[0], args[1], true))
	Console.WriteLine(f + "\t" + IOTools.FileSize(f));
