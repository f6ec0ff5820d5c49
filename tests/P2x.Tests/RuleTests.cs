/*
 * Exercises clsParameter and clsHWserial directly under the de-DE culture: limit checks, unit and
 * offset scaling, and how read replies and write echoes from the Device on a Line are judged.
 * Parameters adds five parameters in a fixed order, and the number passed to SetDoubleValue, and
 * the second number passed to ScaleIn and ScaleOut, follow that order: 0 Filter, 1 ScalO, 2 Lang,
 * 3 RRelai1, 4 LVF_Inc.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace P2x.Tests
{
    /// <summary>The rules the jobs rest on: limits, scaling, reply parsing and the write read-back.</summary>
    public class RuleTests
    {
        private static clsParameter Parameters()
        {
            // As the program sets its language: number format and texts alike.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            clsParameter p = new clsParameter();
            // Filter takes 25 to 60000 unscaled; the other four carry a unit, an offset or meter
            // scaling.
            p.Add("Filter", dataType.Int, scaleType.None, 25, 60000);
            p.Add("ScalO", dataType.Float, scaleType.D, -100000, 100000);
            p.Add("Lang", dataType.UInt, scaleType.m1, 1, 4);
            p.Add("RRelai1", dataType.Int, scaleType.p1, -1, 2);
            p.Add("LVF_Inc", dataType.Float, scaleType.LVF, 0.1, 10000);
            return p;
        }

        [Fact]
        public void LimitsKeepOutOfRangeInputButNotUnparseableInput()
        {
            clsParameter p = Parameters();
            // 10 is under the minimum of 25, yet the call succeeds: the value stays 10, flagged
            // MinErr, and Rotes_Feld is set.
            p.SetValue("Filter", "10");
            Assert.True(p.SetDoubleValue(0));
            Assert.Equal(parameterError.MinErr, p.GetError("Filter"));
            Assert.Equal(10, p.GetDoubleValue("Filter"));
            Assert.True(p.Rotes_Feld);

            p.SetValue("Filter", "70000");
            p.SetDoubleValue(0);
            Assert.Equal(parameterError.MaxErr, p.GetError("Filter"));

            // Unparseable input stays a NaN error, also where 0 is out of range.
            p.SetValue("Filter", "abc");
            Assert.False(p.SetDoubleValue(0));
            Assert.Equal(parameterError.NaNErr, p.GetError("Filter"));
            // After text that is no number the call fails, and the value read back is the lower
            // limit, 25.
            Assert.Equal(25, p.GetDoubleValue("Filter"));

            // A dot parses too here, giving 100.5, inside the limits.
            p.SetValue("Filter", "100.5");
            Assert.True(p.SetDoubleValue(0));
            Assert.Equal(parameterError.None, p.GetError("Filter"));
            Assert.Equal(100.5, p.GetDoubleValue("Filter"));
        }

        [Fact]
        public void ScalingConvertsBetweenDeviceAndShownUnits()
        {
            clsParameter p = Parameters();
            // With ScalO shown in hPa, an input of 2,5 hPa is kept as 250 Pa.
            p.SetScaleUnit(scaleType.D, unitD.hPa);
            p.SetValue("ScalO", "2,5");
            p.SetDoubleValue(1);
            Assert.Equal(250, p.GetDoubleValue("ScalO"), 6);
            // The limits are checked in device units: 1001 hPa are past 100000 Pa.
            p.SetValue("ScalO", "1001");
            p.SetDoubleValue(1);
            Assert.Equal(parameterError.MaxErr, p.GetError("ScalO"));

            // Offsets: the device counts languages from 1 and relay modes from -1.
            Assert.Equal(0, p.ScaleIn(1, 2));
            Assert.Equal(4, p.ScaleOut(3, 2));
            Assert.Equal(3, p.ScaleIn(2, 3));
            Assert.Equal(-1, p.ScaleOut(0, 3));

            p.SetScaleUnit(scaleType.LVF, unitLVF.ft3);
            // One cubic metre is about 35.3147 cubic feet, checked to nine decimals.
            Assert.Equal(35.314666721489, p.ScaleIn(1, 4), 9);
        }

        private static clsHWserial Port(Line line)
        {
            clsHWserial port = new clsHWserial();
            // Init must succeed on the Line's port before any read or write.
            Assert.True(port.Init(Line.PortName, 0, 2000, 27));
            return port;
        }

        [Fact]
        public void ReadRepliesAreParsedAndErrorRepliesMarked()
        {
            // The device holds IP with a comma, and the reply still parses as 12.5.
            using (Line line = new Line("IP=12,5"))
            {
                clsHWserial port = Port(line);
                // The fourth argument is the name the reply must start with: Device answers ?IP
                // with "IP 12,5".
                port.Parameter.Add("IP", "?IP", "", "IP", dataType.Float, scaleType.None, false, 0, 0, false, false, false);
                port.Parameter.Add("Missing", "?Missing", "", "Missing", dataType.Float, scaleType.None, false, 0, 0, false, false, false);
                port.Parameter.Add("OtherName", "?Filter", "", "OtherName", dataType.Int, scaleType.None, false, 0, 0, false, false, false);
                port.Parameter.Add("Text", "?Rev", "", "IP", dataType.Int, scaleType.None, false, 0, 0, false, false, false);
                Assert.True(port.ReadParameter("IP"));
                Assert.Equal(12.5, port.Parameter.GetDoubleValue("IP"));

                // Device answers Err for a name it lacks, and that marks ReadErr.
                Assert.False(port.ReadParameter("Missing"));
                Assert.Equal(parameterError.ReadErr, port.Parameter.GetError("Missing"));

                // ?Filter answers "Filter 100", which does not start with OtherName, so the read
                // fails and clears the earlier 7.
                port.Parameter.SetValue("OtherName", "7");
                Assert.False(port.ReadParameter("OtherName"));
                Assert.Equal("", port.Parameter.GetValue("OtherName"));

                // Device answers ?Rev with the bare value, so "IP x" starts with the expected IP
                // but x is not an integer.
                lock (line.Device.Table)
                    line.Device.Table["Rev"] = "IP x";
                Assert.False(port.ReadParameter("Text"));
                Assert.Equal(parameterError.ReadErr, port.Parameter.GetError("Text"));
                port.DeInit();
            }
        }

        [Fact]
        public void WritesAreCheckedAgainstTheAnswer()
        {
            using (Line line = new Line())
            {
                clsHWserial port = Port(line);
                port.Parameter.Add("ScalO", dataType.Float, scaleType.None, -1e12, 1e12);
                // The comma input goes out with a dot, and Device stores it that way.
                port.Parameter.SetValue("ScalO", "12,3449");
                Assert.True(port.WriteParameter("ScalO"));
                Assert.Equal("12.3449", line["ScalO"]);

                // Only decimals are cut to eight characters; a longer whole number goes whole.
                port.Parameter.SetValue("ScalO", "123456789");
                Assert.True(port.WriteParameter("ScalO"));
                Assert.Equal("123456789", line["ScalO"]);

                // An empty value of a parameter that is stored is not sent.
                port.Parameter.SetValue("ScalO", "");
                Assert.False(port.WriteParameter("ScalO"));
                Assert.Equal(parameterError.NaNErr, port.Parameter.GetError("ScalO"));

                // Unknown is not in Device's table, so the write gets Err back.
                port.Parameter.Add("Unknown", dataType.Int, scaleType.None, 0, 10);
                port.Parameter.SetValue("Unknown", "5");
                Assert.False(port.WriteParameter("Unknown"));
                Assert.Equal(parameterError.WriteErr, port.Parameter.GetError("Unknown"));

                // An echo that is no number fails the write.
                port.Parameter.Add("Short", "?Sound", ">Sound", "S", dataType.Int, scaleType.None, true, 0, 1, false, true, true);
                port.Parameter.SetValue("Short", "1");
                Assert.False(port.WriteParameter("Short"));
                Assert.Equal(parameterError.WriteErr, port.Parameter.GetError("Short"));
                port.DeInit();
            }
        }
    }
}
