/*
 * Tests for the DTO types. RawRecordDTO.GetData turns one comma-separated line into a date, four
 * prices and a volume, and throws on malformed lines. RawDataDTO groups parsed records under an
 * ID. ProcessedDataDTO's Clone makes fully independent arrays, down to each Inputs row, and leaves
 * unset arrays null. The parsing tests fix the current culture to invariant first, so that "."
 * reads as the decimal point on any machine.
 */
using System;
using System.Globalization;
using DTO;
using Xunit;

namespace DTO.Tests
{
    public class DTOTests
    {
        #region RawRecordDTO

        [Fact]
        public void GetData_ReadsFieldsOneToSix()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            RawRecordDTO record = new RawRecordDTO();

            // Field 0 is not read into any property; fields 1 to 6 map to date, open, high, low,
            // close and volume in that order.
            record.GetData("ignored,2026-12-01,10.5,11.25,9.75,11,1200");

            Assert.Equal(new DateTime(2026, 12, 1), record.Date);
            Assert.Equal(10.5, record.OpenPrice);
            Assert.Equal(11.25, record.HighPrice);
            Assert.Equal(9.75, record.LowPrice);
            // A close of "11" with no decimal part still parses as the double 11.
            Assert.Equal(11, record.ClosePrice);
            Assert.Equal(1200L, record.Volume);
        }

        [Theory]
        [InlineData("X,2026-12-01,,11.25,9.75,11,1200", typeof(FormatException))]
        [InlineData("X,2026-12-01,10.5,11.25,9.75,11", typeof(IndexOutOfRangeException))]
        [InlineData("X,2026-12-01,10.5,11.25,9.75,11,1200.5", typeof(FormatException))]
        public void GetData_RejectsBadLines(string raw, Type expected)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.Throws(expected, () => new RawRecordDTO().GetData(raw));
        }

        #endregion

        #region RawDataDTO

        [Fact]
        public void RawData_GroupsRecordsUnderID()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            RawDataDTO rawData = new RawDataDTO();
            // The ID is assigned directly here, the way Program assigns it from field 0.
            rawData.ID = "ACME";

            foreach (string raw in new[] { "ACME,2026-12-01,1,2,0.5,1.5,10", "ACME,2026-12-02,1.5,3,1,2.5,20" })
            {
                RawRecordDTO record = new RawRecordDTO();
                record.GetData(raw);
                rawData.RawRecords.Add(record);
            }

            Assert.Equal("ACME", rawData.ID);
            Assert.Equal(2, rawData.RawRecords.Count);
            Assert.Equal(new DateTime(2026, 12, 2), rawData.RawRecords[1].Date);
            Assert.Equal(20L, rawData.RawRecords[1].Volume);
        }

        #endregion

        #region ProcessedDataDTO

        [Fact]
        public void Clone_CopiesEveryArrayDeeply()
        {
            ProcessedDataDTO source = new ProcessedDataDTO();
            source.ID = "ACME";
            source.Dates = new[] { new DateTime(2026, 12, 1) };
            source.Inputs = new[] { new[] { 1.0, 2.0, 0.5 } };
            source.ActualOutputs = new[] { 1.0 };
            source.ActualClosePrices = new[] { 1.5 };
            source.ForecastClosePrices = new[] { 1.6 };
            source.CurClosePrices = new[] { 1.4 };

            ProcessedDataDTO copy = source.Clone();
            // Every array of the copy is overwritten, and the source must keep its values. A
            // change that passed through would mean an array is shared.
            copy.Dates[0] = new DateTime(2000, 1, 1);
            copy.Inputs[0][1] = 99;
            copy.ActualOutputs[0] = 99;
            copy.ActualClosePrices[0] = 99;
            copy.ForecastClosePrices[0] = 99;
            copy.CurClosePrices[0] = 99;

            Assert.Equal("ACME", copy.ID);
            Assert.Equal(new DateTime(2026, 12, 1), source.Dates[0]);
            Assert.Equal(new[] { 1.0, 2.0, 0.5 }, source.Inputs[0]);
            Assert.Equal(1.0, source.ActualOutputs[0]);
            Assert.Equal(1.5, source.ActualClosePrices[0]);
            Assert.Equal(1.6, source.ForecastClosePrices[0]);
            Assert.Equal(1.4, source.CurClosePrices[0]);

            // This checks the other direction: changes to the source must not reach the copy,
            // including inside the inner Inputs row.
            source.Inputs[0][0] = 42;
            source.ActualClosePrices[0] = 42;

            Assert.Equal(new[] { 1.0, 99.0, 0.5 }, copy.Inputs[0]);
            Assert.Equal(99, copy.ActualClosePrices[0]);
        }

        [Fact]
        public void Clone_KeepsNullArraysNull()
        {
            ProcessedDataDTO source = new ProcessedDataDTO();
            source.Dates = new[] { new DateTime(2026, 12, 1) };

            ProcessedDataDTO copy = source.Clone();
            // Passing null to the constructor gives an object with every field null, including ID.
            ProcessedDataDTO fromNull = new ProcessedDataDTO(null);

            // Assert.Equal compares arrays element by element, so this checks that the one set
            // array, Dates, was copied with its contents.
            Assert.Equal(source.Dates, copy.Dates);
            foreach (ProcessedDataDTO data in new[] { copy, fromNull })
            {
                Assert.Null(data.Inputs);
                Assert.Null(data.ActualOutputs);
                Assert.Null(data.ActualClosePrices);
                Assert.Null(data.ForecastClosePrices);
                Assert.Null(data.CurClosePrices);
            }
            Assert.Null(fromNull.Dates);
            Assert.Null(fromNull.ID);
        }

        #endregion
    }
}
