// A small stand-in for the option-pricing library OptionsNet, written from the program's calls
// (src/MarketGreekOptionData.cs, the only user). It holds only the members the program calls.
// The maths is standard Black-Scholes-Merton, and discrete dividends use the escrowed-dividend
// model.
//
// Units, worked out from the callers:
//  * S, X and option prices are in the same currency unit. Spot is divided by 100 in the
//    OptionSymbol* constructors, the strike by nPriceBdAttribute in DataAccess, and market
//    prices by 100 in MarketData.Calculate*.
//  * r, v and q are PERCENT per year, so 7 means 7%. They reach the program as whole numbers:
//    QueryInputs / arrInput is a long[] (LoadQueryFromDB and AddQueryInOptionWindow), slots [4],
//    [5] and [6] go to the OptionSymbol* constructors unscaled, and from there to
//    MarketData.Calculate*IV/PerTh and MarketGreekOptionData. Fractions such as 0.07 cannot be
//    sent that way. The same values also go straight into BSCallPrice/BSPutPrice, which have no
//    scale argument, so every member here takes percent. (CheckValue's "Dividend <= 1" rule
//    therefore allows a yield of up to 1%.)
//  * t is in YEARS. The calls pass dblTimeToMaturity = days / 365.
//  * Discrete dividends: amounts in the same unit as S, times in years from today.
//  * Implied volatilities are RETURNED IN PERCENT (20.0 means 20%). That matches the v input,
//    and the alert text shows BuyIV/SellIV/LTPIV next to the percent "per-to-theoretical"
//    figures.
//  * Greeks are derivatives with respect to the inputs in the units above. Vega is per 1
//    volatility point and rho per 1 rate point (both divided by 100). Theta is the change in
//    value per year of elapsed time.
using System;

namespace OptionsNet
{
    public class OptionsNET
    {
        public OptionsNET() { }

        // ---------- Black-Scholes-Merton with continuous dividend yield q ----------

        public double BSCallPrice(double S, double X, double r, double t, double v, double q)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            return S * b.Dq * b.Nd1 - X * b.Dr * b.Nd2;
        }

        public double BSPutPrice(double S, double X, double r, double t, double v, double q)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            return X * b.Dr * (1 - b.Nd2) - S * b.Dq * (1 - b.Nd1);
        }

        public void BSDelta(double S, double X, double r, double t, double v, double q,
                            ref double callDelta, ref double putDelta)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            callDelta = b.Dq * b.Nd1;
            putDelta = -b.Dq * (1 - b.Nd1);
        }

        public void BSTheta(double S, double X, double r, double t, double v, double q,
                            ref double callTheta, ref double putTheta)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            double decay = b.SqrtT > 0 ? -S * b.Dq * b.Pd1 * b.Sigma / (2 * b.SqrtT) : 0;
            callTheta = decay - b.R * X * b.Dr * b.Nd2 + b.Q * S * b.Dq * b.Nd1;
            putTheta = decay + b.R * X * b.Dr * (1 - b.Nd2) - b.Q * S * b.Dq * (1 - b.Nd1);
        }

        public void BSGamma(double S, double X, double r, double t, double v, double q, ref double gamma)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            gamma = b.Sd > 0 ? b.Dq * b.Pd1 / (S * b.Sd) : 0;
        }

        public void BSVega(double S, double X, double r, double t, double v, double q, ref double vega)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            vega = S * b.Dq * b.Pd1 * b.SqrtT / 100;
        }

        public void BSRho(double S, double X, double r, double t, double v, double q,
                          ref double callRho, ref double putRho)
        {
            Bs b = new Bs(S, X, r, t, v, q);
            callRho = X * b.T * b.Dr * b.Nd2 / 100;
            putRho = -X * b.T * b.Dr * (1 - b.Nd2) / 100;
        }

        // ---------- Discrete dividends (escrowed model) ----------
        // S is replaced by S* = S - PV(dividends paid in [0, t]), then Black-Scholes runs with
        // q = 0. Theta and rho also count how PV(dividends) changes with time and with r, so
        // they are the true derivatives of these prices.

        public double BSMCallintPrice(double S, double X, double r, double t, double v,
                                      double[] amts, double[] times)
        {
            return BSCallPrice(S - DivPv(r, t, amts, times), X, r, t, v, 0);
        }

        public double BSMputintPrice(double S, double X, double r, double t, double v,
                                     double[] amts, double[] times)
        {
            return BSPutPrice(S - DivPv(r, t, amts, times), X, r, t, v, 0);
        }

        public void BSMintdelta(double S, double X, double r, double t, double v,
                                double[] amts, double[] times, ref double callDelta, ref double putDelta)
        {
            BSDelta(S - DivPv(r, t, amts, times), X, r, t, v, 0, ref callDelta, ref putDelta);
        }

        public void BSMinttheta(double S, double X, double r, double t, double v,
                                double[] amts, double[] times, ref double callTheta, ref double putTheta)
        {
            double pv = DivPv(r, t, amts, times);
            double cd = 0, pd = 0;
            BSTheta(S - pv, X, r, t, v, 0, ref callTheta, ref putTheta);
            BSDelta(S - pv, X, r, t, v, 0, ref cd, ref pd);
            // As time passes each dividend comes closer, so its PV grows at rate r*PV and S*
            // falls by that much.
            double dSstar = -(r / 100) * pv;
            callTheta += cd * dSstar;
            putTheta += pd * dSstar;
        }

        public double BSMintgamma(double S, double X, double r, double t, double v,
                                  double[] amts, double[] times)
        {
            double g = 0;
            BSGamma(S - DivPv(r, t, amts, times), X, r, t, v, 0, ref g);
            return g;
        }

        public double BSMintvega(double S, double X, double r, double t, double v,
                                 double[] amts, double[] times)
        {
            double vg = 0;
            BSVega(S - DivPv(r, t, amts, times), X, r, t, v, 0, ref vg);
            return vg;
        }

        public void BSMintrho(double S, double X, double r, double t, double v,
                              double[] amts, double[] times, ref double callRho, ref double putRho)
        {
            double pv = DivPv(r, t, amts, times);
            double cd = 0, pd = 0;
            BSRho(S - pv, X, r, t, v, 0, ref callRho, ref putRho);
            BSDelta(S - pv, X, r, t, v, 0, ref cd, ref pd);
            // dS*/dr = sum(D_i * t_i * e^(-r t_i)), here per 1 rate point.
            double dSstar = DivPvTimeWeighted(r, t, amts, times) / 100;
            callRho += cd * dSstar;
            putRho += pd * dSstar;
        }

        // ---------- Implied volatility ----------
        // The int argument (the program always passes 100) is read as the ITERATION CAP. It
        // cannot be a percent scale: the same r, v and q are passed unchanged to BSCallPrice and
        // BSPutPrice, which have no such argument, so the units have to be fixed whatever that
        // argument is. BSImpliedVolatility(Put) also takes it without any volatility to scale.
        // v (percent) is used only as the starting guess. The result is in percent, or 0 when
        // there is no solution (price outside the no-arbitrage bounds, t <= 0, S or X <= 0).

        public double BuyImpliedVolatility(double S, double X, double r, double t, double v, double q,
                                           double bidPrice, int n, int isCall)
        {
            return SolveIv(S, X, r, t, q, bidPrice, n, isCall != 0, v);
        }

        public double SellImpliedVolatility(double S, double X, double r, double t, double v, double q,
                                            double offerPrice, int n, int isCall)
        {
            return SolveIv(S, X, r, t, q, offerPrice, n, isCall != 0, v);
        }

        public double LTPImpliedVolatility(double S, double X, double r, double t, double v, double q,
                                           double ltp, int n, int isCall)
        {
            return SolveIv(S, X, r, t, q, ltp, n, isCall != 0, v);
        }

        public double BSImpliedVolatility(double S, double X, double r, double t, double q,
                                          double callPrice, int n)
        {
            return SolveIv(S, X, r, t, q, callPrice, n, true, 0);
        }

        public double BSImpliedVolatilityPut(double S, double X, double r, double t, double q,
                                             double putPrice, int n)
        {
            return SolveIv(S, X, r, t, q, putPrice, n, false, 0);
        }

        // Newton steps on sigma, kept inside a bracket [lo, hi] that always holds the root. Any
        // step that leaves the bracket, or has a tiny vega, becomes a bisection step. The price
        // rises steadily with sigma, so the root is unique.
        private double SolveIv(double S, double X, double r, double t, double q, double price,
                               int n, bool isCall, double guessPercent)
        {
            if (!(S > 0) || !(X > 0) || !(t > 0) || !(price > 0) || double.IsInfinity(price))
                return 0;
            double dq = Math.Exp(-q / 100 * t), dr = Math.Exp(-r / 100 * t);
            double lower = isCall ? Math.Max(S * dq - X * dr, 0) : Math.Max(X * dr - S * dq, 0);
            double upper = isCall ? S * dq : X * dr;
            if (price <= lower || price >= upper)
                return 0;

            int maxIter = Math.Max(n, 1);
            double tol = 1e-10 * Math.Max(price, 1e-8);
            double lo = 0, hi = 1;   // sigma as a fraction
            int iter = 0;
            while (Price(S, X, r, t, hi, q, isCall) < price)
            {
                lo = hi;
                hi *= 2;
                if (++iter >= maxIter || hi > 1e4) return 0;
            }

            // Start from the caller's v if it lies in the bracket. Otherwise use the
            // Brenner-Subrahmanyam estimate sqrt(2 pi / t) * price / S, or else the midpoint.
            double sigma = guessPercent / 100;
            if (!(sigma > lo && sigma < hi)) sigma = Math.Sqrt(2 * Math.PI / t) * price / S;
            if (!(sigma > lo && sigma < hi)) sigma = 0.5 * (lo + hi);

            for (; iter < maxIter; iter++)
            {
                double diff = Price(S, X, r, t, sigma, q, isCall) - price;
                if (Math.Abs(diff) < tol) return sigma * 100;
                if (diff > 0) hi = sigma; else lo = sigma;
                if (hi - lo < 1e-12) break;

                double vega = 0;
                BSVega(S, X, r, t, sigma * 100, q, ref vega);
                vega *= 100;   // per unit of the fraction sigma
                double next = vega > 1e-14 ? sigma - diff / vega : double.NaN;
                sigma = (next > lo && next < hi) ? next : 0.5 * (lo + hi);
            }
            return sigma * 100;
        }

        private double Price(double S, double X, double r, double t, double sigma, double q, bool isCall)
        {
            return isCall ? BSCallPrice(S, X, r, t, sigma * 100, q) : BSPutPrice(S, X, r, t, sigma * 100, q);
        }

        // Present value of the dividends paid between now and expiry (0 <= t_i <= t).
        private static double DivPv(double r, double t, double[] amts, double[] times)
        {
            double pv = 0;
            if (amts == null || times == null) return 0;
            for (int i = 0; i < Math.Min(amts.Length, times.Length); i++)
                if (times[i] >= 0 && times[i] <= t)
                    pv += amts[i] * Math.Exp(-r / 100 * times[i]);
            return pv;
        }

        private static double DivPvTimeWeighted(double r, double t, double[] amts, double[] times)
        {
            double s = 0;
            if (amts == null || times == null) return 0;
            for (int i = 0; i < Math.Min(amts.Length, times.Length); i++)
                if (times[i] >= 0 && times[i] <= t)
                    s += amts[i] * times[i] * Math.Exp(-r / 100 * times[i]);
            return s;
        }

        // Shared Black-Scholes terms. Rates are turned from percent into fractions. When
        // sigma*sqrt(t) is 0, or S or X is not positive, the limit values are used: N(d) becomes a
        // 0/1 step on whether the forward is in the money, and phi(d) becomes 0. So prices fall
        // back to discounted intrinsic value instead of NaN.
        private struct Bs
        {
            public double T, R, Q, Sigma, SqrtT, Sd, Dr, Dq, Nd1, Nd2, Pd1;

            public Bs(double S, double X, double r, double t, double v, double q)
            {
                T = Math.Max(t, 0);
                R = r / 100;
                Q = q / 100;
                Sigma = Math.Max(v / 100, 0);
                SqrtT = Math.Sqrt(T);
                Sd = Sigma * SqrtT;
                Dr = Math.Exp(-R * T);
                Dq = Math.Exp(-Q * T);
                if (Sd > 0 && S > 0 && X > 0)
                {
                    double d1 = (Math.Log(S / X) + (R - Q + 0.5 * Sigma * Sigma) * T) / Sd;
                    double d2 = d1 - Sd;
                    Nd1 = CumNorm(d1);
                    Nd2 = CumNorm(d2);
                    Pd1 = Math.Exp(-0.5 * d1 * d1) / Math.Sqrt(2 * Math.PI);
                }
                else
                {
                    double fwdS = S * Dq, pvX = X * Dr;
                    Nd1 = Nd2 = fwdS > pvX ? 1 : (fwdS < pvX ? 0 : 0.5);
                    Pd1 = 0;
                }
            }
        }

        // Standard normal CDF, N(x) = erfc(-x / sqrt 2) / 2.
        private static double CumNorm(double x)
        {
            double z = -x / Math.Sqrt(2);
            return z >= 0 ? 0.5 * Erfc(z) : 1 - 0.5 * Erfc(-z);
        }

        // erfc for z >= 0. Below 2 it uses the all-positive series
        // erf z = 2/sqrt(pi) e^(-z^2) sum 2^n z^(2n+1) / (1*3*...*(2n+1)), which has no
        // cancellation. From 2 up it uses the continued fraction
        // erfc z = e^(-z^2)/sqrt(pi) / (z + (1/2)/(z + 1/(z + (3/2)/(z + ...)))).
        private static double Erfc(double z)
        {
            if (z < 2)
            {
                double term = z, sum = z, z2 = 2 * z * z;
                for (int k = 1; k < 200 && term > 1e-17 * sum; k++)
                {
                    term *= z2 / (2 * k + 1);
                    sum += term;
                }
                return 1 - 2 / Math.Sqrt(Math.PI) * Math.Exp(-z * z) * sum;
            }
            double f = z;
            for (int k = 60; k >= 1; k--)
                f = z + (k / 2.0) / f;
            return Math.Exp(-z * z) / (Math.Sqrt(Math.PI) * f);
        }
    }
}
