// Stand-in for Pelrenor.UX.WPF.Toolkit's UxtMessage and UxtMessageType (the maker's own toolkit, not served):
// a message shown in the window's message list.
namespace Pelrenor.UX.WPF.Toolkit
{
    public class UxtMessage
    {
        public object Content { get; set; }
        public UxtMessageType Type { get; set; }
    }

    public enum UxtMessageType
    {
        Informational,
        Warning,
        Error,
        AvoidAction,
        InstructionalError
    }
}
