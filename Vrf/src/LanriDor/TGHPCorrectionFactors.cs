/*
 * Static formulas that turn operating conditions into cooling and heating capacity correction
 * percentages. A capacity ratio N feeds the IO-ratio methods, which multiply an F16 helper by
 * min(100/N, 1) and clamp at 100. The temperature methods multiply an outdoor curve by an indoor
 * factor, and the length/height methods are straight lines. No state is shared, so calls may run
 * in any order.
 */
using System;
using LanriDor;

namespace LanriDor
{
    public class TGHPCorrectionFactors
    {
        /// <summary>
        /// N is C as a percentage of pTotalRealKw; for example C=12 and pTotalRealKw=10 give 120. A
        /// zero pTotalRealKw yields infinity or NaN.
        /// </summary>
        public static double getCapacityRatioNCooling(double pTotalRealKw, double C)
        {
            return C / pTotalRealKw * 100;
        }

        public static double getCapacityRatioNHeating(double pTotalRealKw, double C)
        {
            // Heating caps N at 130, while the unlimited variant below keeps the raw ratio.
            return Math.Min(130, getCapacityRatioNHeatingUnlimited(pTotalRealKw, C));
        }

        public static double getCapacityRatioNHeatingUnlimited(double pTotalRealKw, double C)
        {
            return C / pTotalRealKw * 100;
        }

        /// <summary>
        /// With N=120 and pMagicKw=355, F16 is 1.0667 and IORatio is 0.833, giving 88.9. With N=80,
        /// F16 is 0.8 and IORatio is 1, giving 80.
        /// </summary>
        public static float coolingByIORatio(double N, double pMagicKw)
        {
            double F16 = cooling_F16(pMagicKw, N);
            double IORatio = Math.Min(100 / N, 1);
            double result = Math.Min(F16 * IORatio, 1);
            return (float)(result * 100.0);
        }

        public static double cooling_F16(double pMagicKw, double N)
        {
            double result;

            if (N <= 100)
            {
                result = N / 100;
            }
            else
            {
                // Above 100, N is capped at 130 before adding (N-100)/3*355/pMagicKw percent.
                var nTmp = Math.Min(N, 130);
                var temp100 = ((nTmp - 100) / 3.0) * 355 / pMagicKw;
                if (temp100 > (3550.0 / pMagicKw))
                    result = (3550.0 / pMagicKw + 100) * 0.01;
                else
                    result = (temp100 + 100) * 0.01;
            }

            return result;
        }

        public static float coolingByTemperature(double N, double pMagicKw, double ta, double t)
        {
            // F11 is the outdoor-temperature curve and stays 1 below 35.
            double F11, T;
            if (t < 35)
                F11 = 1;
            else
            {
                // At exactly 35, T=t. Above 35, t is stretched by a per-pMagicKw slope, and any
                // other pMagicKw falls back to 2.76.
                if (t > 35)
                {
                    if (pMagicKw == 360)
                        T = 35 + .88 * (t - 35); //Capacity Coefficient
                    else if (pMagicKw == 430)
                        T = 35 + .96 * (t - 35);
                    else if (pMagicKw == 355)
                        T = 35 + .84 * (t - 35);
                    else if (pMagicKw == 410)
                        T = 35 + .92 * (t - 35);
                    else if (pMagicKw == 445)
                        T = 35 + 1.0 * (t - 35);
                    else
                        T = 35 + 2.76 * (t - 35);
                }
                else
                    T = t;

                // Up to 48 a quartic in T applies; beyond that the curve becomes linear in T.
                if (t <= 48.0)
                    F11 = (-6.069517210000000e+002 + 7.820756500000000e+001 * T - 3.235522000000000 * Math.Pow(T, 2) + 5.935400000000000e-002 * Math.Pow(T, 3) - 4.080000000000000e-004 * Math.Pow(T, 4) + .65367899999999684) / 100;
                else
                    F11 = (91.266243 + -6.703743000000003 * (T - 48) / 2) / 100;
            }

            double FR1;
            // Below an indoor ta of 19, the coefficients are built from 370 instead of pMagicKw,
            // and ta itself is floored at 14.
            double pMagicTmp = (ta < 19) ? 370 : pMagicKw;
            var convertedTa = Math.Max(ta, 14);
            double A6 = (44.899521 - 0.906061 * pMagicTmp + 4.380000000000000e-004 * Math.Pow(pMagicTmp, 2));
            double A7 = (-4.207620000000000 + 1.310780000000000e-001 * pMagicTmp + -4.000000000000000e-005 * Math.Pow(pMagicTmp, 2));
            double A8 = (0.53197 - 5.722000000000000e-003 * pMagicTmp + 1.000000000000000e-006 * Math.Pow(pMagicTmp, 2));
            double A9 = (-8.353000000000000e-003 + 7.200000000000000e-005 * pMagicTmp);
            // Subtracting the same cubic evaluated at 19 makes HCCorrect zero at ta=19, so FR1 is
            // 1 there.
            double HCCorrect = (A6 + A7 * convertedTa + A8 * Math.Pow(convertedTa, 2) + A9 * Math.Pow(convertedTa, 3) -
                                (A6 + A7 * 19 + A8 * Math.Pow(19, 2) + A9 * Math.Pow(19, 3)));

            // Below 19 only 75% of the correction applies. Above 19, with t>35 and N>100, it is
            // further reduced as ta, t and pMagicTmp rise.
            if (ta > 19)
            {
                if (t > 35)
                {
                    if (N > 100)
                        FR1 = (100 + HCCorrect * (1 - (convertedTa - 19) / 5 * 0.005) * (1 - (t - 35) / 8 * 0.01) * (1 - (pMagicTmp - 355) / 90 * 0.01)) / 100;
                    else
                        FR1 = (100 + HCCorrect) / 100;
                }
                else
                    FR1 = (100 + HCCorrect) / 100;
            }
            else
                FR1 = (100 + HCCorrect * 0.75) / 100;

            var result = F11 * FR1;
            return (float)(result * 100.0);
        }

        /// <summary>
        /// Equivalent to (8570 - 10L - H)/85: L=0 and H=0 give about 100.8, and each unit of L
        /// costs ten times as much as H.
        /// </summary>
        public static float coolingByLengthHeight(double L, double H)
        {
            return (float)(0.011764705882352941 * (-H - 10 * L + 8570));
        }

        /// <summary>
        /// Heating caps N at 130. For example, N=120, pMagicKw=355 and ta=7 give F16 1.0667 × 0.833
        /// = 88.9.
        /// </summary>
        public static float heatingByIORatio(double N, double pMagicKw, double ta)
        {
            double iRatio;
            if (N > 130)
                iRatio = 130;
            else
                iRatio = N;

            double F16 = heating_F16(pMagicKw, ta, iRatio);

            double IORatio = Math.Min(100 / iRatio, 1);

            double result = Math.Min(F16 * IORatio, 1);
            return (float)(result * 100.0);
        }

        public static double heating_F16(double pMagicKw, double ta, double N)
        {
            double result;
            // The checks run in order. Values exactly at 81, 570 or ta=1 match no special branch
            // and fall through to N/100.
            if ((N > 100.0 && pMagicKw < 570.0) || (N > 100.0 && ta > 5.0))
                result = (100 + 0.3333333333333333 * (N - 100)) * 0.01 * (100 - 0.00975609756097561 * (pMagicKw - 355)) * 0.01;
            else if (N > 81.0 && pMagicKw > 570.0)
                result = 1;
            else if (N < 81.0 && ta < 1.0 && pMagicKw > 570.0)
                result = N / 100.0 * (1 + 100 / N / 5.2);
            else if (N < 81.0 && ta > 1.0 && pMagicKw > 570.0)
                result = N / 100 * (1 + 100 / N / 3.9);
            else
                result = N / 100;

            return result;
        }

        public static float heatingByTemperature(double N, double pMagicKw, double t, double ta)
        {
            double HT;
            double iRatio;

            iRatio = Math.Min(130, N);

            if (t < 20 && t > 16)
                HT = (100.458240000000 + 1.599108000000 * t - 8.110100000000e-002 * Math.Pow(t, 2));
            else
                HT = (100.458240000000 + 1.599108000000 * t - 8.110100000000e-002 * Math.Pow(t, 2));

            // For 16<t<20, HT is corrected by pMagicKw. If that drops below 100, the TMP table
            // value for that t is used instead.
            var HTMP = (HT - 0.00975609756097561 * (pMagicKw - 355) - 1);
            var TMP = t == 19 ? 100.15 : t == 18 ? 100.45 : t == 17 ? 100.9 : 100; //COP Availability Checking Coefficient
            // For example, t=18 and pMagicKw=355 give HT≈102.97 and HTMP≈101.97, so result≈1.0197.
            // At t≤16 the adjustment also subtracts 0.25 per degree above 12.
            var result = (t < 20 ? (t > 16 ? (HTMP >= 100 ? HTMP : TMP) : HT - 0.00975609756097561 * (pMagicKw - 355) - 0.25 * (t - 12)) : HT) / 100.0;
            double F18;
            // The first matching branch wins. The ta<0 and ta==0 branches with pMagicKw>570 divide
            // by result, so the final value there no longer depends on HT.
            if (ta > 6.0 && iRatio < 101)
                F18 = 1;
            else if (ta > 7.0 && iRatio > 100)
                F18 = (100 + 2.0 * (iRatio - 100) / 30.0) * 0.01 * (100 + 2 * (ta - 7) / 6.0) * 0.01;
            else if (ta < 1.0 && pMagicKw < 570)
                F18 = (100 + 2.0 * (iRatio - 100) / 30.0) * 0.01 * 104.0 * 0.01;
            else
                if (ta < 0.0 && pMagicKw > 570)
                    F18 = (100 + 2.0 * (iRatio - 100) / 30.0) * 0.01 * ((84.3 + (t - 16) / 10.0) * (1 - iRatio / 5000)) * 0.01 * 1.0 / result;
                else if (ta == 0.0 && pMagicKw > 570)
                    F18 = (100 + 2.0 * (iRatio - 100) / 30.0) * 0.01 * ((86.4 + (t - 16) / 7.0) * (1 - iRatio / 4000)) * 0.01 * 1.0 / result;
                else if (ta == 7.0)
                    F18 = 1;
                else if (ta < 6.0 && ta > 0.0 && pMagicKw > 570)
                    F18 = (100 + 3.0 * (iRatio - 100) / 30.0) * 0.01 * (100 + 2 * (ta - 3) / 6.0) * 0.01 * (iRatio / 130.0 + (1 - iRatio / 130) / 2.0);
                else
                    F18 = (100 + 2.0 * (iRatio - 100) / 30.0) * 0.01 * (100 - 4 * (ta - 4) / 6.0) * 0.01;

            var finalResult = result * F18;
            return (float)(finalResult * 100.0);
        }

        public static float heatingByLengthHeight(double L, double H)
        {
            // Equivalent to 0.04×(2507-L) and depends only on L: L=7 gives exactly 100.
            return (float)(0.04 * (-L + 2507));
        }
    }
}
