// Stand-in for the UsbHid library (no registry serves it): see the README.
namespace UsbHid.USB.Classes.Messaging
{
    /// <summary>One HID output report: its report id and the bytes that follow it.</summary>
    public class CommandMessage
    {
        public CommandMessage(byte reportId, byte[] data)
        {
            ReportId = reportId;
            Data = data;
        }

        public byte ReportId { get; private set; }

        public byte[] Data { get; private set; }
    }
}
