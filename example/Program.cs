using System;
using System.IO;
using DTO;

namespace Example
{
    /// <summary>
    /// Reads a daily price file into DTO RawData, fills a DTO ProcessedData
    /// from it and prints a copy of that set.
    /// Usage: dotnet run --project example -- FILE
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string[] lines = File.ReadAllLines(args[0]);
            RawDataDTO rawData = new RawDataDTO();

            for (int i = 0; i < lines.Length; i++)
            {
                RawRecordDTO record = new RawRecordDTO();
                try
                {
                    record.GetData(lines[i]);
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
                {
                    // A rejected line is reported and skipped; the rest go on.
                    Console.WriteLine("Line {0} skipped: {1}", i + 1, e.Message);
                    continue;
                }
                // Field 0 names the source.
                rawData.ID = lines[i].Split(',')[0];
                rawData.RawRecords.Add(record);
            }

            int count = rawData.RawRecords.Count;
            ProcessedDataDTO processedData = new ProcessedDataDTO();
            processedData.ID = rawData.ID;
            processedData.Dates = new DateTime[count];
            processedData.Inputs = new double[count][];
            processedData.ActualClosePrices = new double[count];
            for (int i = 0; i < count; i++)
            {
                RawRecordDTO record = rawData.RawRecords[i];
                processedData.Dates[i] = record.Date;
                processedData.Inputs[i] = new[] { record.OpenPrice, record.HighPrice, record.LowPrice };
                processedData.ActualClosePrices[i] = record.ClosePrice;
            }

            ProcessedDataDTO copy = processedData.Clone();
            Console.WriteLine("{0}: {1} records", copy.ID, count);
            for (int i = 0; i < count; i++)
            {
                Console.WriteLine("{0:d}  open {1}  high {2}  low {3}  close {4}", copy.Dates[i],
                    copy.Inputs[i][0], copy.Inputs[i][1], copy.Inputs[i][2], copy.ActualClosePrices[i]);
            }
        }
    }
}
