using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OfflineDownloader.Properties;
using UsbHid;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace OfflineDownloader.Tests
{
    /// <summary>
    /// Drives the main window as a user would: clicks reach the handlers the designer wired,
    /// the stand-in programmer's replies arrive through the message loop, and every message box
    /// is recorded as "caption|text" and closed by a WinForms timer.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly CRC16.OfflineDownloader Form;
        public readonly List<string> Boxes = new List<string>();
        private readonly System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer();
        private int boxesSeen = 0;

        public FormDriver(bool english = false)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Settings.Default.Reset();
            Settings.Default.APP_CFG16 = english;
            Programmer.Files.Clear();
            Programmer.UpgradeData.Clear();
            Programmer.InBootloader = false;
            Programmer.LastCommand = 0;
            boxCloser.Interval = 30;
            boxCloser.Tick += CloseBoxes;
            boxCloser.Start();
            Form = new CRC16.OfflineDownloader();
            Form.Show();
            Until(() => Get<ComboBox>("cmb_SerialPortIndex").Items.Count > 0);
        }

        public T Get<T>(string name)
        {
            return (T)Form.GetType().GetField(name, Private).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return Form.GetType().GetMethod(name: method, bindingAttr: Private).Invoke(Form, args);
        }

        /// <summary>Clicks a control as the mouse does, even on a tab page not shown.</summary>
        public void Click(string name)
        {
            typeof(Control).GetMethod("OnClick", Private).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
            Pump(50);
        }

        /// <summary>Types one key into a box; true when the box takes it.</summary>
        public bool Type(string name, char key)
        {
            KeyPressEventArgs press = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", Private).Invoke(Get<Control>(name), new object[] { press });
            return !press.Handled;
        }

        /// <summary>Drops a file on a text box, as Explorer does.</summary>
        public void Drop(string handler, string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Call(handler, null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            Pump(50);
        }

        /// <summary>Selects the attached HID programmer, listed after the COM ports, and opens it.</summary>
        public void OpenHid()
        {
            ComboBox ports = Get<ComboBox>("cmb_SerialPortIndex");
            ports.SelectedIndex = ports.Items.Count - 1;
            Click("btn_SerialPortOpen");
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Pump(int milliseconds)
        {
            Until(() => false, milliseconds);
        }

        public bool Until(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
            return done();
        }

        /// <summary>The next message box not yet looked at, as "caption|text", once it has shown.</summary>
        public string NextBox(int milliseconds = 5000)
        {
            if (!Until(() => Boxes.Count > boxesSeen, milliseconds))
            {
                return "(none)";
            }
            return Boxes[boxesSeen++];
        }

        public static string TempFile(string name, byte[] content)
        {
            string path = Path.Combine(Path.GetTempPath(), "od-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>A reply frame: AA 55, the payload from byte 2, the 8-bit sum and 88 at the end.</summary>
        public static byte[] Reply(int length, params byte[] payload)
        {
            byte[] frame = new byte[length];
            frame[0] = 0xAA;
            frame[1] = 0x55;
            payload.CopyTo(frame, 2);
            for (int i = 0; i < length - 2; i++)
            {
                frame[length - 2] += frame[i];
            }
            frame[length - 1] = 0x88;
            return frame;
        }

        private void CloseBoxes(object sender, EventArgs e)
        {
            foreach (Form open in new List<Form>(FormsOpen()))
            {
                if (open.GetType().Name.Contains("MessageBox"))
                {
                    string text = "";
                    foreach (FieldInfo field in open.GetType().GetFields(Private))
                    {
                        if (field.FieldType == typeof(string))
                        {
                            text += field.GetValue(open);
                        }
                    }
                    Boxes.Add(open.Text + "|" + text);
                    open.Close();
                }
            }
        }

        private static IEnumerable<Form> FormsOpen()
        {
            foreach (Form open in Application.OpenForms)
            {
                yield return open;
            }
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            boxCloser.Stop();
            Pump(20);
            foreach (Form open in new List<Form>(FormsOpen()))
            {
                open.Close();
            }
            GC.Collect();
        }
    }
}
