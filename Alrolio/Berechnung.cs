using System;
using Alrolio.Model;

namespace Alrolio
{
    public class Berechnung
    {

        /// <summary>
        /// Converts a radian to a degree
        /// </summary>
        public double RadToDeg(double rad)
        {
            return (rad * 180) / Math.PI;
        }

        /// <summary>
        /// Intermediate calculation for simplified calculation
        /// </summary>
        public double ZwischenErg(double StammSchnitt, double FaeuleSchnitt)
        {
            // Section term for a hollow circular cross-section: pi*(D^4 - d^4)/(32*D). With a rot
            // diameter of 0 it reduces to the solid form pi*D^3/32; a stem diameter of 0 divides
            // by zero.
            return  Math.PI * (Math.Pow(StammSchnitt, 4) - Math.Pow(FaeuleSchnitt, 4)) / (32 * StammSchnitt);
        }

        /// <summary>
        /// Calculates the real pull force using pull load and pull angle
        /// </summary>
        public double RealeZugKraft(double ZugLast, double Zugwinkel)
        {
            // Takes the angle in degrees and returns the horizontal share of the load. For
            // example, 10 at 60 degrees gives 5. The result is rounded to 2 decimals.
            return Math.Round(ZugLast * Math.Cos((Zugwinkel * Math.PI) / 180),2);
        }

        /// <summary>
        /// Calculates the breaking strain using the elasticity limit, expansion, sensor length, real pull force and load height
        /// </summary>
        public double BruchSichDehnung(double ElastGrenze, double Dehnung, double SensorLaenge, double RealeZugkraft, double LastHoehe)
        {
            // The sensor length is divided by 100 before it divides the expansion. A zero
            // expansion, sensor length or load height gives infinity or NaN rather than an
            // exception.
            return Math.Round(ElastGrenze / ( Dehnung / (SensorLaenge / 100) ) * (RealeZugkraft / LastHoehe),2);
        }

        /// <summary>
        /// Calculates the maximum pull load using the tilt angle and the real pull force
        /// </summary>
        public double MaxZuglast(double RealeZugKraft, double KippWinkel)
        {
            // With a tilt angle of 0 this returns infinity. For example, 5 at a tilt of 0.25 gives
            // 2000.
            return Math.Round(RealeZugKraft / KippWinkel * 100, 2);
        }

        /// <summary>
        /// Calculates the pull load on the trunk using the maximum pull load and load input point
        /// </summary>
        public double ZugLastAmStamm( double MaxZuglast, double LastEinleitungsPunkt)
        {
            return Math.Round(MaxZuglast * LastEinleitungsPunkt, 2);
        }

        /// <summary>
        /// Calculates the stand safety using the pull load on the trunk and the wind load on the trunk
        /// </summary>
        public double StandSich(double ZugLastAmStamm, double WindLastAmStamm)
        {
                // A wind load of 0 gives infinity, or NaN when the pull load is also 0.
                return Math.Round(ZugLastAmStamm / WindLastAmStamm, 2);
        }      

        /// <summary>
        /// Converts wind speeds in Bft
        /// </summary>
        public int ConvertWindSpeedToBft(double windSpeed)
        {
            // Rounding to one decimal first keeps values such as 1.54 inside a band, since 1.5 is
            // an inclusive upper bound.
            double ws = Math.Round(windSpeed, 1);

            // The sign is dropped, so -4 and 4 give the same Bft level.
            if (ws < 0)
                ws *= -1;


            // The bands rise in order, so each test only checks the upper bound. Anything above
            // 32.6 falls through to level 12.
            if (ws < 0.3)
                return 0;
            else if (ws <= 1.5)
                return 1;
            else if (ws <= 3.3)
                return 2;
            else if (ws <= 5.4)
                return 3;
            else if (ws <= 7.9)
                return 4;
            else if (ws <= 10.7)
                return 5;
            else if (ws <= 13.8)
                return 6;
            else if (ws <= 17.1)
                return 7;
            else if (ws <= 20.7)
                return 8;
            else if (ws <= 24.4)
                return 9;
            else if (ws <= 28.4)
                return 10;
            else if (ws <= 32.6)
                return 11;
            else
                return 12;
        }


        /// <summary>
        /// Calculation of Zugprüfung
        /// </summary>
        public double TensionRupture(double sensorLenth, double elasticitylimit)
        {
            return (sensorLenth) * elasticitylimit * 10;
        }
    }
}
