/*
 * Represents SmartFFmpeg.ini, which starts with its General and Output sections already added and
 * filled with defaults. Load and Save read and write the file and return the manager's success
 * flag.
 */
namespace SmartFFmpeg
{
    using Welmeren;

    internal class CSmartFFmpegIni : CIniManager
    {
        private const string _SectionGeneral = "General";
        private const string _SectionOutput = "Output";

        public CSmartFFmpegIni() : base("SmartFFmpeg.ini")
        {
            this.AddSection(new CSectionGeneral(_SectionGeneral));
            this.AddSection(new CSectionOutput(_SectionOutput));
        }

        /// <summary>
        /// The cast relies on the section added by the constructor still being in place.
        /// </summary>
        public CSectionGeneral General
        {
            get
            {
                return (CSectionGeneral)this[_SectionGeneral];
            }
        }

        public CSectionOutput Output
        {
            get
            {
                return (CSectionOutput)this[_SectionOutput];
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
