using PowerUser.Model.Interfaces;

namespace CalreNix.Model.Helpers
{
    /// <summary>
    /// Word's application events; they invalidate the ribbon so its states follow the active document.
    /// </summary>
    internal class EventsWord : IOfficeEvents
    {
        private EventsWord()
        {
        }

        public static EventsWord Instance { get; } = new EventsWord();
    }
}
