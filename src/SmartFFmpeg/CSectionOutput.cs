/*
 * Defines the Output section of the main settings INI, which holds the output window's position,
 * size and an auto-scroll flag. The constructor seeds all five keys with defaults, and each
 * property reads or writes one of them as an integer.
 */
namespace SmartFFmpeg
{
    using Welmeren;

    internal class CSectionOutput : CIniManager.CSection
    {
        private const string _AutoScroll = "AutoScroll";
        private const string _OutputHeight = "Height";
        /// <summary>
        /// PositionX and PositionY are also key names in the General section; they stay separate
        /// because they belong to different sections.
        /// </summary>
        private const string _OutputPosX = "PositionX";
        private const string _OutputPosY = "PositionY";
        private const string _OutputWidth = "Width";
        public const int AutoScrollDefault = 1;
        public const int OutputHeightDefault = 600;
        public const int OutputPosXDefault = 0;
        public const int OutputPosYDefault = 0;
        public const int OutputWidthDefault = 800;

        public CSectionOutput(string p_Name) : base(p_Name)
        {
            this.Init();
        }

        /// <summary>
        /// Called by the constructor, so every property has an element to read even before a file
        /// is loaded.
        /// </summary>
        public void Init()
        {
            base.AddElement(_OutputPosX, OutputPosXDefault);
            base.AddElement(_OutputPosY, OutputPosYDefault);
            base.AddElement(_OutputWidth, OutputWidthDefault);
            base.AddElement(_OutputHeight, OutputHeightDefault);
            base.AddElement(_AutoScroll, AutoScrollDefault);
        }

        public int PosX
        {
            get
            {
                return base[_OutputPosX].IntValue;
            }
            set
            {
                base[_OutputPosX].IntValue = value;
            }
        }

        public int PosY
        {
            get
            {
                return base[_OutputPosY].IntValue;
            }
            set
            {
                base[_OutputPosY].IntValue = value;
            }
        }

        public int Width
        {
            get
            {
                return base[_OutputWidth].IntValue;
            }
            set
            {
                base[_OutputWidth].IntValue = value;
            }
        }

        public int Height
        {
            get
            {
                return base[_OutputHeight].IntValue;
            }
            set
            {
                base[_OutputHeight].IntValue = value;
            }
        }

        public int AutoScroll
        {
            get
            {
                return base[_AutoScroll].IntValue;
            }
            set
            {
                base[_AutoScroll].IntValue = value;
            }
        }
    }
}
