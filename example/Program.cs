// The start: Unity does not run here, so this program does the engine's part. It builds the scene named
// by its argument (WarmUp, Tub or Commode; WarmUp when none), runs the frames, and reads one command a
// line from standard input (see Shell).
using System;
using System.IO;
using System.Text;

FoldingWriter output = new FoldingWriter(Console.Out);
Console.SetOut(output);
Shell shell = new Shell();
Scenes.Start(args.Length > 0 ? args[0] : "WarmUp");
Console.WriteLine(Shell.Usage);
output.Flush();
for (string line; (line = Console.ReadLine()) != null; output.Flush())
{
    if (Console.IsInputRedirected)
        Console.WriteLine("> " + line);
    shell.Run(line);
}

/// <summary>Folds a run of the same line (InAppManager logs every frame) into that line and a count.</summary>
sealed class FoldingWriter : TextWriter
{
    readonly TextWriter output;
    readonly StringBuilder line = new StringBuilder();
    string last;
    int repeats;

    public FoldingWriter(TextWriter output) => this.output = output;

    public override Encoding Encoding => output.Encoding;

    public override void Write(char value)
    {
        if (value != '\n')
        {
            line.Append(value);
            return;
        }
        string text = line.ToString();
        line.Clear();
        if (text == last)
        {
            repeats++;
            return;
        }
        Flush();
        output.WriteLine(text);
        last = text;
    }

    /// <summary>Ends the run: the next line prints even when it is the same.</summary>
    public override void Flush()
    {
        if (repeats > 0)
            output.WriteLine("  (the line above " + repeats + " more times)");
        repeats = 0;
        last = null;
        output.Flush();
    }
}
