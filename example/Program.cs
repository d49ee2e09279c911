using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;

/// <summary>
/// The start: runs the app's scenes and reads commands from standard input, one a line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var host = new Host(args.Length == 2 && args[0] == "--licence" ? args[1] : LicenceServer.Start());
        Console.SetOut(new Collapsing(Console.Out));
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        while (!host.quit && !lines.IsCompleted)
        {
            if (lines.TryTake(out string line)) host.Execute(line);
            else UnityEngine.Engine.Frame();
        }
    }

    /// <summary>Prints a log line once while the scripts repeat it frame after frame.</summary>
    class Collapsing : TextWriter
    {
        readonly TextWriter inner;
        string last;

        public Collapsing(TextWriter inner) => this.inner = inner;

        public override Encoding Encoding => inner.Encoding;

        public override void Write(char value) => inner.Write(value);

        public override void WriteLine(string value)
        {
            if (value == last) return;
            last = value;
            inner.WriteLine(value);
        }
    }
}
