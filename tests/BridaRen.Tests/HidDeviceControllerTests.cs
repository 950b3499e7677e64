/*
 * Tests HidDeviceController.Execute against a device whose opened stream records every output
 * report. RecordingDevice overrides opening so that it returns a RecordingStream. That stream
 * copies each written slice into the device's Written list. Reads and feature reports throw
 * NotSupportedException, and flushing does nothing.
 */
using System;
using System.Collections.Generic;
using DeviceStandIn;
using HidDeviceControl;
using HidSharp;
using Xunit;

namespace BridaRen.Tests
{
    public class HidDeviceControllerTests
    {
        /// <summary>
        /// The stand-in's device, made to open: its stream keeps each output report written to it.
        /// </summary>
        class RecordingDevice : FileHidDevice
        {
            public readonly List<byte[]> Written = new List<byte[]>();

            /// <summary>
            /// The second argument uses the same device line format that MainFormTests lists as
            /// PoseidonMouse.
            /// </summary>
            public RecordingDevice() : base("recording", "258A 2011 0100 65")
            {
            }

            protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
            {
                return new RecordingStream(this);
            }
        }

        class RecordingStream : HidStream
        {
            readonly RecordingDevice device;

            public RecordingStream(RecordingDevice device) : base(device)
            {
                this.device = device;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                // Copies only count bytes starting at offset, so each entry is an exact snapshot
                // even if the caller later reuses its buffer.
                byte[] report = new byte[count];
                Array.Copy(buffer, offset, report, 0, count);
                device.Written.Add(report);
            }

            public override void GetFeature(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override void SetFeature(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override void Flush() { }
            public override int ReadTimeout { get; set; }
            public override int WriteTimeout { get; set; }
        }

        [Fact]
        public void Execute_InWriteMode_SendsTheRequestAndReportsSuccess()
        {
            RecordingDevice device = new RecordingDevice();
            byte[] request = new byte[65];
            request[4] = 0x02;
            request[7] = 0xC0;
            byte[] response = new byte[65];

            // The call is made with the request and response buffers built above plus the listed
            // table string and numbers, and its bool result is asserted below.
            bool sent = new HidDeviceController().Execute(device, request, response, StringPool.StringTable.Get(7834), 2, 0);

            Assert.True(sent);
            // Exactly two output reports are expected, each byte-for-byte equal to the request,
            // and the response buffer must end up holding the request's bytes.
            Assert.Equal(new[] { request, request }, device.Written);
            Assert.Equal(request, response);
        }
    }
}
