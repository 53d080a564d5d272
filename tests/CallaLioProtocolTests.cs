using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The controller protocol that the GUI rests on, through its own code: the command frame
    /// RemoteIO sends, TLV encoding, and Model reading a received Data message into a device.
    /// </summary>
    public class CallaLioProtocolTests
    {
        [Fact]
        public void CommandFrameCarriesMarkerLengthVersionPhcAndTheCommand()
        {
            byte[] frame = new byte[1024];
            CallaLio.Command pause = new CmdPauseJob();
            int length = EZPDatastore.CmdWrapper.Init(2, new Version(1, 2, 3, 43), frame, pause);

            Assert.Equal(33, length);
            Assert.Equal(0x0055AA55, BitConverter.ToInt32(frame, 0));
            Assert.Equal(33, BitConverter.ToInt32(frame, 4));
            Assert.Equal(new[] { 1, 2, 3, 43 }, new[] { BitConverter.ToInt32(frame, 8), BitConverter.ToInt32(frame, 12), BitConverter.ToInt32(frame, 16), BitConverter.ToInt32(frame, 20) });
            Assert.Equal(0, BitConverter.ToInt32(frame, 24));
            Assert.Equal(2, BitConverter.ToInt32(frame, 28));
            Assert.Equal((byte)EZPDatastore.CommandId.PauseJob, frame[32]);
        }

        [Fact]
        public void CommandThatDoesNotFitTheBufferGivesNoFrame()
        {
            Assert.Equal(0, EZPDatastore.CmdWrapper.Init(0, new Version(1, 0, 0, 0), new byte[32], new CmdPauseJob()));
        }

        [Fact]
        public void TlvValuesRoundTripAndAMissingTagGivesTheDefault()
        {
            TlvObject tlv = new TlvObject();
            tlv.setByte(1, 200);
            tlv.setInt32(2, -123456);
            tlv.setFloat(3, 2.5f);
            tlv.setString(4, "Z400");
            byte[] buffer = tlv.getBuffer();

            TlvObject read = new TlvObject(buffer, 0);
            Assert.Equal(200, read.getByte(1, 0));
            Assert.Equal(-123456, read.getInt32(2, 0));
            Assert.Equal(2.5f, read.getFloat(3, 0));
            Assert.Equal("Z400", read.getString(4, ""));
            Assert.Equal(7, read.getByte(9, 7));
        }

        [Fact]
        public void ModelReadsAServerStatusDataMessageIntoThePaperDevice()
        {
            TlvObject tlv = new TlvObject();
            tlv.setByte(0, (byte)EZPDatastore.SystemState_t.Idle_st);
            tlv.setByte((byte)EZPDatastore.tlvServerStatus_t.ss_papertapeState_e, (byte)EZPDatastore.PaperState_t.PaperDeviceLow);
            byte[] payload = tlv.getBuffer();
            MemoryStream message = new MemoryStream();
            message.WriteByte((byte)EZPDatastore.CommandId.Data);
            message.WriteByte((byte)payload.Length);
            message.WriteByte((byte)(payload.Length >> 8));
            message.WriteByte((byte)EZPDatastore.SubType.CmdDataServerStatus);
            message.Write(payload, 0, payload.Length);
            message.Position = 0;

            object model = Gui.New("CallaLio", "CallaLio.Model", message);
            CmdDataServerStatus status = Assert.IsType<CmdDataServerStatus>(Gui.Call(model, "GetNextCommand"));
            Assert.Equal((byte)EZPDatastore.SystemState_t.Idle_st, status.Data.m_systemState);

            PaperDevice paper = new PaperDevice("Paper");
            paper.SetValuesDataStore(status.Data);
            Assert.Equal(PaperDevice.PaperState_t.PaperDeviceLow, paper.GetPaperState());
        }

        [Fact]
        public void AReplyModelCannotReadIsPassedOverAndTheConnectionStays()
        {
            TcpListener controller = new TcpListener(IPAddress.Loopback, 65259);
            controller.Start();
            RemoteIO io = new RemoteIO(null, "127.0.0.1", true);
            try
            {
                Assert.True(io.Start());
                using (Socket link = controller.AcceptSocket())
                {
                    byte[] frame = new byte[1024];
                    Version version = new Version(1, 0, 0, 43);
                    link.Send(frame, EZPDatastore.CmdWrapper.Init(0, version, frame, new CmdNoOp("")), SocketFlags.None);
                    TlvObject tlv = new TlvObject();
                    tlv.setByte(0, (byte)EZPDatastore.SystemState_t.Idle_st);
                    link.Send(frame, EZPDatastore.CmdWrapper.Init(0, version, frame, new CmdData(EZPDatastore.SubType.CmdDataServerStatus, tlv.getBuffer())), SocketFlags.None);

                    Assert.True(Machine.WaitFor(() => io.ReceiveQueueCount > 0));
                    Assert.IsType<CmdDataServerStatus>(io.DequeueReceiveQueue());
                    Assert.False(controller.Pending());
                }
            }
            finally
            {
                io.Stop();
                controller.Stop();
            }
        }
    }
}
