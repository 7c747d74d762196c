/*
 * Holds one processed data set as parallel arrays (dates, a jagged array of input rows, actual
 * outputs and three close-price series) under a string ID. The properties hand out and accept
 * array references directly, so a caller that changes a returned array changes this object's
 * state. The copy constructor, and Clone which calls it, build an independent deep copy: each
 * array, and each row of the input matrix, is cloned, so later edits to one object don't reach the
 * other. Arrays that are null in the source stay null in the copy.
 */
using System;

namespace DTO
{
    public class ProcessedDataDTO
    {
        #region members

        private string _iD;
        private DateTime[] _dates;
        private double[][] _inputs;
        private double[] _actualOutputs;
        private double[] _actualClosePrices;
        private double[] _forecastClosePrices;
        private double[] _curClosePrices;
        
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of DTO ProcessedData with 
        /// default properties.
        /// </summary>
        public ProcessedDataDTO()
        {
            // Every array starts null, and ID keeps its field default of null, so each array must
            // be checked before use.
            Dates = null;
            Inputs = null;
            ActualOutputs = null;
            ForecastClosePrices = null;
            ActualClosePrices = null;
            CurClosePrices = null;
        }

        /// <summary>
        /// Initializes a new instance of DTO ProcessedData as a copy of the
        /// given source DTO Processed data.
        /// <param name="source">Source DTO ProcessedData</param>
        /// </summary>
        public ProcessedDataDTO(ProcessedDataDTO source)
        {
            // Copy properties
            if (source != null)
            {
                // Strings are immutable, so sharing the reference is enough for the ID.
                _iD = source._iD;

                if (source._dates != null)
                {
                    _dates = (DateTime[])source._dates.Clone();
                }
                if (source._inputs != null)
                {
                    // Cloning only the outer array would copy just the row references and leave
                    // the rows shared. Each row is cloned on its own instead: a 3-row source
                    // yields a new outer array plus three new row arrays.
                    _inputs = new double[source._inputs.Length][];
                    for (int i = 0; i < _inputs.Length; i++)
                    {
                        _inputs[i] = (double[])source._inputs[i].Clone();
                    }
                }
                if (source._actualOutputs != null)
                {
                    _actualOutputs = (double[])source._actualOutputs.Clone();
                }
                if (source._actualClosePrices != null)
                {
                    _actualClosePrices = (double[])source._actualClosePrices.Clone();
                }
                if (source._forecastClosePrices != null)
                {
                    _forecastClosePrices = (double[])source._forecastClosePrices.Clone();
                }
                if (source._curClosePrices != null)
                {
                    _curClosePrices = (double[])source._curClosePrices.Clone();
                }
            }
        }

        #endregion

        #region properties

        public string ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        public DateTime[] Dates
        {
            get { return _dates; }
            set { _dates = value; }
        }

        public double[][] Inputs
        {
            get { return _inputs; }
            set { _inputs = value; }
        }

        public double[] ActualOutputs
        {
            get { return _actualOutputs; }
            set { _actualOutputs = value; }
        }

        public double[] ForecastClosePrices
        {
            get { return _forecastClosePrices; }
            set { _forecastClosePrices = value; }
        }

        public double[] ActualClosePrices
        {
            get { return _actualClosePrices; }
            set { _actualClosePrices = value; }
        }
        
        public double[] CurClosePrices
        {
            get { return _curClosePrices; }
            set { _curClosePrices = value; }
        }
        
        #endregion

        /// <summary>
        /// Gets a copy of the DTO ProcessedData.
        /// </summary>
        public ProcessedDataDTO Clone()
        {
            // Delegates to the copy constructor, so the result shares no arrays with this
            // instance.
            return new ProcessedDataDTO(this);
        }


    }
}
