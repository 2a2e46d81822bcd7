// Stand-in for the UsbHid library (no registry serves it): see the README. Its one attached
// device is the stand-in programmer of Programmer.cs.
using System.Threading;
using UsbHid.USB.Classes.Messaging;

namespace UsbHid
{
    /// <summary>
    /// One HID device chosen by vendor id, product id and index among the attached devices with
    /// those ids. Replies are never raised inside SendMessage: they are posted to the
    /// SynchronizationContext that was current at Connect(), as a device answers later.
    /// </summary>
    public class UsbHidDevice
    {
        public delegate void DataReceivedDelegate(byte[] data);
        public delegate void ConnectedDelegate();
        public delegate void DisConnectedDelegate();

        public event DataReceivedDelegate DataReceived;
        public event ConnectedDelegate OnConnected;
        public event DisConnectedDelegate OnDisConnected;

        private readonly int vendorId;
        private readonly int productId;
        private readonly int index;
        private SynchronizationContext context;

        public UsbHidDevice(int vendorId, int productId, int index)
        {
            this.vendorId = vendorId;
            this.productId = productId;
            this.index = index;
        }

        public bool IsDeviceConnected { get; private set; }

        /// <summary>How many devices with these ids are attached.</summary>
        public static int CountDevices(int vendorId, int productId)
        {
            return vendorId == Programmer.VendorId && productId == Programmer.ProductId ? 1 : 0;
        }

        /// <summary>Opens the device; false when no attached device has these ids and index.</summary>
        public bool Connect()
        {
            if (index < 0 || index >= CountDevices(vendorId, productId))
            {
                return false;
            }
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            IsDeviceConnected = true;
            if (OnConnected != null)
            {
                OnConnected();
            }
            return true;
        }

        public void Disconnect()
        {
            if (!IsDeviceConnected)
            {
                return;
            }
            IsDeviceConnected = false;
            if (OnDisConnected != null)
            {
                OnDisConnected();
            }
        }

        public bool SendMessage(CommandMessage message)
        {
            if (!IsDeviceConnected)
            {
                return false;
            }
            foreach (byte[] reply in Programmer.Answer(message.Data))
            {
                context.Post(state =>
                {
                    if (IsDeviceConnected && DataReceived != null)
                    {
                        DataReceived(reply);
                    }
                }, null);
            }
            return true;
        }
    }
}
