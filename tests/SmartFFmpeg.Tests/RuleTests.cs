using Welmeren;
using Xunit;

namespace SmartFFmpeg.Tests
{
    public class RuleTests
    {
        [Fact]
        public void VolumePercentBecomesAnExactFactor()
        {
            CTaskItem l_Task = new CTaskItem();
            l_Task.Options.AddValue("-af volume", "125");
            Assert.Contains("-af volume=1.25 ", l_Task.ParamString);
        }

        [Fact]
        public void LoadCalculatorIgnoresARepeatedSample()
        {
            CLoadCalculator l_Load = new CLoadCalculator(1);
            l_Load.TimeSample(100, 10);
            l_Load.TimeSample(200, 60);
            Assert.Equal(50, l_Load.LoadPercentage);
            l_Load.TimeSample(200, 70);
            l_Load.TimeSample(300, 110);
            Assert.Equal(50, l_Load.LoadPercentage);
        }
    }
}
