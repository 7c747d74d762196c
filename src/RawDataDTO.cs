/*
 * Groups parsed price records under a string ID. The list starts empty so records can be appended
 * without a null check, while ID stays null until it is set.
 */
using System.Collections.Generic;

namespace DTO
{
    public class RawDataDTO
    {
        #region members

        private string _iD;
        private List<RawRecordDTO> _rawRecords;

        #endregion

        #region properties

        public RawDataDTO()
        {
            RawRecords = new List<RawRecordDTO>();
            _iD = null;
        }

        public string ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        public List<RawRecordDTO> RawRecords
        {
            get { return _rawRecords; }
            set { _rawRecords = value; }
        }
        #endregion
    }
}
