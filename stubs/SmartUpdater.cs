// Stand-in for SmartUpdater.exe, the maker's separate updater program, which can't be had here.
// MainForm starts it once the new main file is downloaded; it only says that it was started and
// whether #SmartFFmpeg.exe# is there, and changes nothing.
using System;
using System.IO;

namespace SmartUpdater
{
    internal static class Program
    {
        private static void Main()
        {
            Console.WriteLine("SmartUpdater stand-in started: #SmartFFmpeg.exe# is " + (File.Exists("#SmartFFmpeg.exe#") ? "there" : "missing") + ", nothing changed.");
        }
    }
}
