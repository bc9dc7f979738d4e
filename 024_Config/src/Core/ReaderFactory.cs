/*
 * Keeps one shared factory that hands out the configuration reader for the chosen file type.
 * Setting ActiveReaderType builds a fresh reader at once and replaces any earlier one, even when
 * the same type is set again. ActiveReader then returns that reader; before any set, it returns
 * null.
 */
using Config.Interfaces;
using Common.Defines;

namespace Config.Core
{
    public class ReaderFactory
    {
        private static ReaderFactory instance;
        private ConfigFileType activeCfgType;
        private IReader reader;

        private ReaderFactory()
        {
        }

        public static ReaderFactory Instance
        {
            get
            {
                // Created on first access and reused from then on.
                if (instance == null)
                {
                    instance = new ReaderFactory();
                }

                return instance;
            }
        }

        public ConfigFileType ActiveReaderType
        {
            get
            {
                return activeCfgType;
            }
            set
            {
                activeCfgType = value;
                // Runs on every set, so the new reader starts with an empty ConfigFile. ConfigFile
                // must be set again after the type is chosen.
                InitializeReader();

            }
        }

        public IReader ActiveReader
        {
            get
            {
                return this.reader;
            }
            private set
            {
                this.reader = value;
            }
        }

        private void InitializeReader()
        {
            // Only SIF and TAGRANGE build a reader; any other value leaves the previous reader in
            // place.
            switch (this.ActiveReaderType)
            {
                case ConfigFileType.SIF:
                    this.reader = new SIFReader();
                    break;

                case ConfigFileType.TAGRANGE:
                    this.reader = new TagRangeReader();
                    break;
            }
        }
    }
}
