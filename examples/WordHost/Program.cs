// Does Word's part for the add-in: opens a stand-in document, loads the add-in, prints its ribbon XML and clicks one button.
using System;
using Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var word = new Word.Application();
            var document = args.Length > 0 ? word.Documents.Open(args[0]) : word.Documents.Add();
            var addIn = new CalreNix.ThisAddIn();
            // Word's order: the ribbon object, its XML, and only then Startup.
            addIn.Startup += (sender, e) => Console.WriteLine("Startup raised");
            var ribbon = addIn.Load(word);
            Console.WriteLine(ribbon.GetCustomUI("Microsoft.Word.Document"));
            addIn.Start();

            // Word calls the callback that the XML names ("OnButtonClicked") with the clicked control.
            ribbon.GetType().GetMethod("OnButtonClicked").Invoke(ribbon, new object[] { new RibbonControl("btnFileSendAsAttachment") });
            Console.WriteLine("Mails sent with " + document.Name + ": " + document.MailsSent);
            addIn.Unload();
        }

        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id)
            {
                Id = id;
            }

            public string Id { get; }
        }
    }
}
