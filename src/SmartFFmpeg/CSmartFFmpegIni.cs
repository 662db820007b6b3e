namespace SmartFFmpeg
{
    using Welmeren;

    internal class CSmartFFmpegIni : CIniManager
    {
        private const string _SectionGeneral = "General";
        private const string _SectionOutput = "Output";

        public CSmartFFmpegIni() : base("SmartFFmpeg.ini")
        {
            this.AddSection(new CSectionGeneral("General"));
            this.AddSection(new CSectionOutput("Output"));
        }

        public CSectionGeneral General
        {
            get
            {
                return (CSectionGeneral)this["General"];
            }
        }

        public CSectionOutput Output
        {
            get
            {
                return (CSectionOutput)this["Output"];
            }
        }

        public bool Load()
        {
            return this.ReadIni();
        }

        public bool Save()
        {
            return this.WriteIni();
        }
    }
}
