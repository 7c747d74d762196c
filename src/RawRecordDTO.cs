/*
 * Stores one price bar (date, open, high, low, close, volume) and can fill itself from a
 * comma-separated text line through GetData.
 */
using System;

namespace DTO
{
    public class RawRecordDTO
    {
        #region members
        private DateTime _date;
        private double _openPrice;
        private double _highPrice;
        private double _lowPrice;
        private double _closePrice;
        private long _volume;
        #endregion

        #region properties

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public double OpenPrice
        {
            get { return _openPrice; }
            set { _openPrice = value; }
        }

        public double HighPrice
        {
            get { return _highPrice; }
            set { _highPrice = value; }
        }

        public double LowPrice
        {
            get { return _lowPrice; }
            set { _lowPrice = value; }
        }

        public double ClosePrice
        {
            get { return _closePrice; }
            set { _closePrice = value; }
        }

        public long Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        #endregion

        #region methods
            #region Misc
                /// <summary>
                /// Takes a raw string and populates the relevant fields
                /// to store raw data.
                /// </summary>
                public void GetData(string raw)
                {
                    // The line needs at least seven fields. Index 0 is skipped, index 1 is the
                    // date, indexes 2 to 5 are open, high, low and close, and index 6 is the
                    // volume. Fewer fields throw IndexOutOfRangeException. Properties are assigned
                    // in order, so a failure part-way through leaves the earlier ones already
                    // updated.
                    string[] data = raw.Split(',');

                    Date = Convert.ToDateTime(data[1]);
                    OpenPrice = Convert.ToDouble(data[2]);
                    HighPrice = Convert.ToDouble(data[3]);
                    LowPrice = Convert.ToDouble(data[4]);
                    ClosePrice = Convert.ToDouble(data[5]);
                    Volume = Convert.ToInt64(data[6]);                
                }
            #endregion
        #endregion
    }
}
