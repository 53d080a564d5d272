/*
 * Exercises the Heater MainForm inside the test process, through the Gui helper, against a board
 * whose state lives in a file in a fresh Machine folder. The constructor points HEATER_BOARD at
 * that file, creates the form and raises its load handler. Each test then raises timer ticks, menu
 * handlers or dialog handlers and reads back the list box text or the board's counters. Board
 * closes the HeaterIO connection to read the file's first three 32-bit counters and then reopens
 * it. Dispose raises the closing handler before disposing the form and the machine folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Heater's MainForm against the heater board stand-in, through its own menu handlers.</summary>
    public class HeaterTests : IDisposable
    {
        private readonly Machine m_machine = new Machine();
        private readonly Form m_form;

        public HeaterTests()
        {
            // The form runs in this process rather than as a started program, so Machine.Env never
            // reaches it. The variable is set on the process itself, before the form is created
            // and loaded.
            Environment.SetEnvironmentVariable("HEATER_BOARD", m_machine.PathOf("SPI1.board"));
            m_form = (Form)Gui.New("Heater", "Heater.MainForm");
            Gui.Raise(m_form, "MainForm_Load");
        }

        public void Dispose()
        {
            // An uncancelled CancelEventArgs lets the closing handler run to its end before the
            // form is disposed.
            Gui.Call(m_form, "MainForm_Closing", null, new System.ComponentModel.CancelEventArgs());
            m_form.Dispose();
            m_machine.Dispose();
        }

        private string Tick()
        {
            // One tick refreshes the list; the returned text joins its lines, which the tests
            // expect to be separated by newlines.
            Gui.Raise(m_form, "timer1_Tick");
            return Gui.Lines(Gui.Get<ListBox>(m_form, "listBox1"));
        }

        /// <summary>The board's counters as its stand-in keeps them: fault resets, micro resets, frames.</summary>
        private uint[] Board()
        {
            // The connection is closed around the read and reopened afterwards, so ticks after
            // Board still reach the board.
            Gui.Call(Gui.TypeOf("Heater", "Heater.HeaterIO"), "Close");
            byte[] b = File.ReadAllBytes(m_machine.PathOf("SPI1.board"));
            Gui.Call(Gui.TypeOf("Heater", "Heater.HeaterIO"), "Open");
            // The counters sit at byte offsets 0, 4 and 8 and are read with BitConverter in the
            // machine's byte order.
            return new uint[] { BitConverter.ToUInt32(b, 0), BitConverter.ToUInt32(b, 4), BitConverter.ToUInt32(b, 8) };
        }

        [Fact]
        public void StatusListFillsEveryTick()
        {
            string first = Tick();
            Assert.Contains("Board Info: SN:000 Rev: Mfg Date:00/00/0000", first);
            // The expected lines fix exact column widths and spacing, so any change to the list's
            // formatting breaks these checks.
            Assert.Contains("      BJ    060  /  026 --  05 ,  00  ,  00.319", first);
            Assert.Contains(" 1.500  01.500    03.000   16.484    07.500", first);
            // The second tick lists SL where the first listed BJ, so the line shown changes from
            // tick to tick.
            Assert.Contains("      SL    060  /  027 --  05 ,  00  ,  00.638", Tick());
            Assert.Equal(0, Gui.Get<int>(Gui.TypeOf("Heater", "Heater.HeaterIO"), "timeouts"));
        }

        [Fact]
        public void VerboseShowsStatusLettersFaultFlagsAndCounters()
        {
            // The menu item is passed as sender, as a real click would pass it.
            Gui.Raise(m_form, "ModeVerbose_Click", Gui.Get<MenuItem>(m_form, "ModeVerbose"));
            string list = Tick();
            Assert.Contains("Heater-Micro Code Rev 1.2  time out=0,  mismatch=0", list);
            Assert.Contains("BJ 060/026 .-.../...*...*...*...*...E..-.._..000/000", list);
            Assert.Contains("Heater     fault     count:0", list);
        }

        [Fact]
        public void VoltageRampStepsTheOutputsAndListsEveryStep()
        {
            MenuItem ramp = Gui.Get<MenuItem>(m_form, "ModeVoltageRamp");
            ListBox box = Gui.Get<ListBox>(m_form, "listBox1");
            string seen = null;
            // The ramp click is not expected to return by itself. While it runs, the watch timer
            // polls the list every 20 ms. Once 26 lines end with out volt=100, the timer stops,
            // captures the text and clicks the same item again, which the test expects to end the
            // ramp so that the first Raise returns.
            Timer watch = new Timer();
            watch.Interval = 20;
            watch.Tick += delegate
            {
                if (box.Items.Count == 26 && box.Items[25].ToString().Contains("out volt=100"))
                {
                    watch.Stop();
                    seen = Gui.Lines(box);
                    Gui.Raise(m_form, "ModeVoltageRamp_Click", ramp);
                }
            };
            watch.Start();
            Gui.Raise(m_form, "ModeVoltageRamp_Click", ramp);
            watch.Dispose();
            Assert.NotNull(seen);
            // Each line shows two outputs, the second 50 above the first: 002 pairs with 052, and
            // the last line pairs 050 with 100.
            Assert.Contains("\nout volt=002, in volt=002   out volt=052, in volt=052\n", seen);
            Assert.EndsWith("out volt=050, in volt=050   out volt=100, in volt=100", seen);
            // timer1 must be running again once the ramp ends, so normal ticks resume.
            Assert.True(Gui.Get<Timer>(m_form, "timer1").Enabled);
        }

        [Fact]
        public void TestReadOnly27VReadsOneChannelATickAndLeavesTheList()
        {
            string before = Tick();
            uint frames = Board()[2];
            // After the 27 V test starts, each tick reads one channel: two ticks add exactly two
            // frames to the board's counter and leave the list as it was.
            Gui.Raise(m_form, "menuItem1_Click", Gui.Get<MenuItem>(m_form, "Test27"));
            Tick();
            Tick();
            Assert.Equal(before, Gui.Lines(Gui.Get<ListBox>(m_form, "listBox1")));
            Assert.Equal(frames + 2, Board()[2]);
        }

        [Fact]
        public void ResetPulsesTheMicroAndTheFaultRegister()
        {
            uint[] before = Board();
            Gui.Raise(m_form, "ActionReset_Click");
            uint[] after = Board();
            // One Reset adds one fault-register reset and two micro resets to the board's
            // counters.
            Assert.Equal(before[0] + 1, after[0]);
            Assert.Equal(before[1] + 2, after[1]);
        }

        [Fact]
        public void SetSendsAZoneValueThatShowsInTheListAndRefusesOneOutOfRange()
        {
            string refused = null;
            Gui.OnDialog("SetForm", f =>
            {
                Gui.Get<ComboBox>(f, "Channel").SelectedIndex = 4;   // 4 - Support Jet
                Gui.Get<ComboBox>(f, "Item").SelectedIndex = 2;      // 21 - Offset
                // 300 is refused, because after the channel is re-selected the current value reads
                // 0. The later -16 is accepted and then shows in the SJ line.
                Gui.Get<TextBox>(f, "Value").Text = "300";
                Gui.Raise(f, "SetValue_Click");
                Gui.Raise(f, "Channel_SelectedIndexChanged");
                refused = Gui.Get<Label>(f, "CurrentValue").Text;
                Gui.Get<TextBox>(f, "Value").Text = "-16";
                Gui.Raise(f, "SetValue_Click");
            }, () => Gui.Raise(m_form, "ActionSetTemp_Click"));
            Assert.Equal("0", refused);
            Assert.Contains("      SJ    060  /  026 --  05 ,  -16  ,", Tick());
        }

        [Fact]
        public void SetVoltageSetsTheLowOutput()
        {
            string shown = null;
            Gui.OnDialog("SetVoltageForm", f =>
            {
                Gui.Get<RadioButton>(f, "Low").Checked = true;
                Gui.Get<TextBox>(f, "Value").Text = "12.5";
                Gui.Raise(f, "SetValue_Click");
                Gui.Raise(f, "timer1_Tick");
                shown = Gui.Get<Label>(f, "CurrentValue").Text;
            }, () => Gui.Raise(m_form, "ActionSetVoltage_Click"));
            // The expected text is built with float ToString, so it matches the form's formatting
            // in the current culture. The value read back is 12 plus 20/41, not the 12.5 typed.
            Assert.Equal((12 + 20 / 41.0f).ToString(), shown);
        }

        [Fact]
        public void SetInfoWritesBoardInformationThatShowsInTheList()
        {
            Gui.OnDialog("SetInfoForm", f =>
            {
                Gui.Get<TextBox>(f, "Serial").Text = "4321";
                Gui.Get<TextBox>(f, "Revision").Text = "B1";
                // Month 13 is refused, so the board keeps its blank information.
                Gui.Get<TextBox>(f, "Month").Text = "13";
                Gui.Get<TextBox>(f, "Day").Text = "2";
                Gui.Get<TextBox>(f, "Year").Text = "2026";
                Gui.Raise(f, "SetValue_Click");
            }, () => Gui.Raise(m_form, "ActionSetInfo_Click"));
            Assert.Contains("SN:000 Rev: Mfg Date:00/00/0000", Tick());
            Gui.OnDialog("SetInfoForm", f =>
            {
                Gui.Get<TextBox>(f, "Serial").Text = "4321";
                Gui.Get<TextBox>(f, "Revision").Text = "B1";
                Gui.Get<TextBox>(f, "Month").Text = "1";
                Gui.Get<TextBox>(f, "Day").Text = "2";
                Gui.Get<TextBox>(f, "Year").Text = "2026";
                Gui.Raise(f, "SetValue_Click");
            }, () => Gui.Raise(m_form, "ActionSetInfo_Click"));
            // With month 1 the write goes through, and the list shows month and day zero-padded to
            // two digits.
            Assert.Contains("Board Info: SN:4321 Rev:B1 Mfg Date:01/02/2026", Tick());
        }
    }
}
