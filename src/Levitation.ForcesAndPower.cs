/*
 * Evaluates complex-valued quantities from the parameter array P in two ways. Some methods
 * integrate the shared density integrand, or the local integrands fM2 and fN, through the
 * Analytical_Solution quadrature helpers. The methods ending in _inf use closed-form expressions
 * instead. Most methods branch on P[16], and unlisted values leave the default zero result. The
 * integrating wrappers assign the shared field e before calling the quadrature, and e keeps that
 * value after they return. Several methods overwrite P[4] when it is zero, so the caller's array
 * changes for later calls.
 */
using System;
using System.Numerics;

namespace Field_Analysis
{
    public partial class Levitation
    {
        /// <summary>
        /// Point integrand built on density. It is divided by x when P[16] is 0, and by x² sin y
        /// when P[16] is 1. Any other P[16] leaves density unchanged, and x = 0 or sin y = 0 yields
        /// a non-finite result.
        /// </summary>
        public Complex fL(double x, double y, double[] P)
        {
            // e is assigned before density is evaluated and remains 1 after return.
            e = 1;
            Complex res = density(x, y, P);
            if (P[16] == 0)
            {
                res /= x;
            }
            if (P[16] == 1)
            {
                res = res / x / x / Math.Sin(y);
            }
            return res;
        }

        /// <summary>
        /// Integrates density over a region bounded in y by 0 and π. For case 0 the remaining
        /// bounds are 0 and P[0]; for case 1 they are P[32] and P[31] - P[32]. Cases 2 and 3, and
        /// any other P[16], give zero.
        /// </summary>
        public Complex FLP(double x,double y,double[] P)
        {
            e = 1;
            Complex res = new Complex();
            if (P[16] == 0)
            {
                res = Analytical_Solution.stat_INTEGRAL_22D(density, iN, 0, P[0], 0, Math.PI, P);
            }
            else if (P[16] == 1)
            {
                // Only the real part is kept for case 1, while case 0 keeps the full complex
                // integral.
                res = Analytical_Solution.stat_INTEGRAL_22D(density, iN, P[32], P[31] - P[32], 0, Math.PI, P).Real;
            }
            else if (P[16] == 2)
            {
                res = 0;
            }
            else if (P[16] == 3)
            {
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Closed-form counterpart of FLP, chosen by P[16]. Case -1 is a simple product, case 0
        /// combines two order families built from n1 and k2, and case 1 sums adjacent coefficient
        /// pairs. Any other P[16] returns zero.
        /// </summary>
        public Complex FL_inf(bool org, double x, double y, double[] P)
        {
            // A zero P[4] is written back into the caller's array: it stays 0 when org is true and
            // becomes fmin otherwise.
            if (P[4] == 0)
            {
                if (org)
                {
                    P[4] = 0;
                }
                else
                {
                    P[4] = fmin;
                }
            }
            double a = P[0];
            double b = 0;
            double f = P[3];
            double i = P[10];
            double j = P[11];
            double m = P[12];
            double frequency = P[4];
            double k = Form1.Dane.ε0 * P[5];
            double n = P[6];
            double o = Form1.Dane.µ0 * P[7];
            double p = Form1.Dane.µ0 * P[8];
            double q = P[9];
            double v = 2 * π * frequency;
            var u = new Complex(-q, v);
            // w + i·r equals p·u·(k·u + n) for u = -q + i·v, so s below is the square root of
            // p·u·(k·u + n).
            var w = (-q * n - (v * v - q * q) * k) * p;
            var r = (-2 * q * v * k + v * n) * p;
            // Half-angle square root: the bracket squares to 2(w + i·r), its real part is never
            // negative and its imaginary part takes r's sign. For example, w = 0 and r = 2 give a
            // bracket of √2 + i√2, whose square is 4i.
            var s = new Complex(Math.Sqrt(Math.Sqrt(r * r + w * w) + w), (r < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r * r + w * w) - w)) * sqrt_05;
            var φ = Complex.Zero;
            if (P[16] == -1)
            {
                b = P[1];
                // Case -1 takes b from P[1], while case 0 takes it from P[2].
                φ = Math.PI / 2 * f * i * a * a * b / Form1.Dane.µ0;
            }
            if (P[16] == 0)
            {
                b = P[2];
                var μ1 = o;
                var μ2 = p;
                // µ0 cancels, so n1 = √(P[8]/P[7]). For example, P[8] = 4 and P[7] = 1 give n1 =
                // 2, and k2 = 4, so the calls use orders 2, 1, 4 and 3.
                var n1 = Math.Sqrt(μ2 / μ1);
                var k2 = 2 * n1;
                // w2 + i·r2 equals ε0µ0·u², so s2 is the root of that with a non-negative real
                // part.
                var w2 = -(v * v - q * q) * Form1.Dane.ε0 * Form1.Dane.µ0;
                var r2 = -2 * q * v * Form1.Dane.ε0 * Form1.Dane.µ0;
                var s2 = new Complex(Math.Sqrt(Math.Sqrt(r2 * r2 + w2 * w2) + w2), (r2 < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r2 * r2 + w2 * w2) - w2)) * sqrt_05;
                var μ0 = Form1.Dane.µ0;
                var uj0v = new Complex(1, 0);
                var uj0v1 = new Complex(1, 0);
                // When |s·a| reaches 1000 these calls are skipped. uj0v and uj0v1 then stay 1, and
                // z below stays zero, which makes φ zero for case 0.
                if ((s * a).Magnitude < 1000)
                {
                    uj0v = Fun.I(0, n1, s * a, err, Ltd);
                    uj0v1 = Fun.I(0, n1 - 1, s * a, err, Ltd);
                }
                var ik0v = Fun.K(0, n1, s * a, err, Ltd);
                var ik0v1 = Fun.K(0, n1 - 1, s * a, err, Ltd);
                var uj0v2 = Fun.I(0, n1, s2 * a, err, Ltd);
                var uj0v3 = Fun.I(0, n1 - 1, s2 * a, err, Ltd);
                var ik0v2 = Fun.K(0, n1, s2 * a, err, Ltd);
                var ik0v3 = Fun.K(0, n1 - 1, s2 * a, err, Ltd);

                var ek = -n1 * uj0v / (s * a) + uj0v1;
                var ek2 = -n1 * uj0v2 / (s2 * a) + uj0v3;
                var dk2 = -n1 * ik0v2 / (s2 * a) - ik0v3;
                // P[10] scales the n1 family; the same construction with k2 and P[11] follows
                // below.
                var l = P[10] / (uj0v * dk2 - μ0 * s / μ2 / s2 * ek * ik0v2);
                var z = new Complex();
                if ((s * a).Magnitude < 1000)
                {
                    z = l * (uj0v2 * dk2 - ek2 * ik0v2);
                }
                var uj0v4 = new Complex(1, 0);
                var uj0v5 = new Complex(1, 0);
                if ((s * a).Magnitude < 1000)
                {
                    uj0v4 = Fun.I(0, k2, s * a, err, Ltd);
                    uj0v5 = Fun.I(0, k2 - 1, s * a, err, Ltd);
                }
                var ik0v4 = Fun.K(0, k2, s * a, err, Ltd);
                var ik0v5 = Fun.K(0, k2 - 1, s * a, err, Ltd);
                var uj0v6 = Fun.I(0, k2, s2 * a, err, Ltd);
                var uj0v7 = Fun.I(0, k2 - 1, s2 * a, err, Ltd);
                var ik0v6 = Fun.K(0, k2, s2 * a, err, Ltd);
                var ik0v7 = Fun.K(0, k2 - 1, s2 * a, err, Ltd);

                var ek_k2 = -k2 * uj0v4 / (s * a) + uj0v5;
                var ek2_k2 = -k2 * uj0v6 / (s2 * a) + uj0v7;
                var dk2_k2 = -k2 * ik0v6 / (s2 * a) - ik0v7;
                var l_k2 = P[11] / (uj0v4 * dk2_k2 - μ0 * s / μ2 / s2 * ek_k2 * ik0v6);
                var z_k2 = new Complex();
                if ((s * a).Magnitude < 1000)
                {
                    z_k2 = l_k2 * (uj0v6 * dk2_k2 - ek2_k2 * ik0v6);
                }

                // The result is the real product of the two family amplitudes. It is weighted by
                // b, n and Re(u·conj(s)), with the factor (e^{2·Re(s)·a} - 1)/(2·Re(s)).
                φ = -0.5 * b * n * (z * Complex.Conjugate(z_k2)).Real * (u * Complex.Conjugate(s)).Real * (Math.Exp(2 * s.Real * a) - 1) / 2 / s.Real / s.Magnitude;
            }
            if (P[16] == 1)
            {
                // Only the entries γ[1,2], γ[2,3] and γ[3,4] are set, which matches the adjacent
                // pairs the loop reads.
                var γ = new double[5, 5];
                γ[1, 2] = 8.0 / 15;
                γ[2, 3] = 64.0 / 105;
                γ[3, 4] = 1.0158730158730158;
                var μ = new double[5];
                μ[1] = f / 2;
                μ[2] = -i / 4;
                μ[3] = -j / 8;
                μ[4] = -m / 16;
                for (byte k3 = 1; k3 <= 3; k3++)
                {
                    // A pair contributes only when both coefficients are non-zero. For example,
                    // with only f and i set, k3 = 1 gives π·15·(f/2)(-i/4)·(8/15) = -π·f·i. That
                    // is multiplied by a³·(p/µ0)²·(-u·n)·(1 - e^{-2·Re(s)·a})/(s·Re(s)).
                    if (μ[k3] != 0 && μ[k3 + 1] != 0)
                    {
                        φ += Math.PI * (2 * k3 + 1) * (2 * k3 + 3) * (μ[k3] * μ[k3 + 1]) * γ[k3, k3 + 1] * Math.Pow(a, 2 * k3 + 1) * Math.Pow(p / Form1.Dane.µ0, 2) * (-u * n) * (1 - Math.Exp(-2 * s.Real * a)) / s / s.Real;
                    }
                }
            }
            return φ;
        }

        /// <summary>
        /// Radial integrand that FM integrates over 0..P[0] for case -1; z does not enter the
        /// result. If P[4] is zero it is replaced by fmin in the caller's array.
        /// </summary>
        public Complex fM2(double z, double ρ, double[] P)
        {
            if (P[4] == 0)
            {
                P[4] = fmin;
            }
            double a = P[0];
            double b = P[2];
            double c = P[3];
            double c0 = P[10];
            double frequency = P[4];
            double k = Form1.Dane.ε0 * P[5];
            double n = P[6];
            double p = Form1.Dane.µ0 * P[8];
            double q = P[9];
            double v = 2 * π * frequency;
            var u = new Complex(-q, v);
            var w = (-q * n - (v * v - q * q) * k) * p;
            var r = (-2 * q * v * k + v * n) * p;
            var s = new Complex(Math.Sqrt(Math.Sqrt(r * r + w * w) + w), (r < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r * r + w * w) - w)) * sqrt_05;
            var uj0v = Fun.I(0, 0, s * a, err, Ltd);
            var M = P[8] * c / (s * uj0v);
            // Substituting M gives R = c0/c, so R does not depend on s.
            var R = P[8] * c0 / (M * s * uj0v);
            var r0 = Fun.I(0, 0, s * ρ, err, Ltd);
            // The ρ and y variants differ only in the sign of the 0.5·b term. Their
            // squared-magnitude difference therefore vanishes when b or c0 is zero.
            var Ψ1ρ = M * s * r0 * (1 - R * 0.5 * b);
            var Ψ1y = M * s * r0 * (1 - R * (-0.5 * b));
            var r1 = Fun.I(0, 1, s * ρ, err, Ltd);
            var Ψ1ρ2 = -u * M * r1 * (1 - R * 0.5 * b);
            var Ψ1y2 = -u * M * r1 * (1 - R * (-0.5 * b));
            // The returned value is the weighted difference of the ρ and y squared magnitudes,
            // multiplied by π·ρ.
            return Math.PI * (397887.35772973835 * (Ψ1ρ * Complex.Conjugate(Ψ1ρ) - Ψ1y * Complex.Conjugate(Ψ1y)) - 4.4270939084999994E-12 * (Ψ1ρ2 * Complex.Conjugate(Ψ1ρ2) - Ψ1y2 * Complex.Conjugate(Ψ1y2))) * ρ;
        }
        /// <summary>
        /// Case -1 sums two one-dimensional integrals. The first is density over a span of width
        /// P[1] centred on zero. The second is fM2 over 0..P[0]. Cases 0 to 3 each integrate
        /// density over 0..π at x and keep the real part. Other P[16] values return zero.
        /// </summary>
        public Complex FM(double x,double y,double[] P)
        {
            // e is set to 2 before either integral runs.
            e = 2;
            Complex res = new Complex();
            if (P[16] == -1)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, 0, -0.5 * P[1], 0.5 * P[1], P);
                res += Analytical_Solution.stat_INTEGRAL_11D(2, fM2, 0, 0, P[0], P);
            }
            else if (P[16] == 0)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P).Real;
            }
            else if (P[16] == 1)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P).Real;
            }
            else if (P[16] == 2)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P).Real;
            }
            else if (P[16] == 3)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P).Real;
            }
            return res;
        }

        /// <summary>
        /// Returns zero without integrating when the compared parameters are equal. For cases 0 to
        /// 2 those are P[7] and P[8]; for case 3 they are P[5] and P[13]. Case -1 always returns
        /// zero. Otherwise the real part of the two-dimensional density integral is returned.
        /// </summary>
        public Complex ΔF(double x,double y,double[] P)
        {
            e = 200;
            Complex res = new Complex();
            if (P[16] == -1)
            {
                res = new Complex();
            }
            else if (P[16] == 0)
            {
                res = P[7] == P[8] ? 0 : Analytical_Solution.stat_INTEGRAL_22D(density, iN, 0, P[0], 0, Math.PI, P).Real;
            }
            else if (P[16] == 1)
            {
                res = P[7] == P[8] ? 0 : Analytical_Solution.stat_INTEGRAL_22D(density, iN, P[32], P[31] - P[32], 0, Math.PI, P).Real;
            }
            else if (P[16] == 2)
            {
                res = P[7] == P[8] ? 0 : Analytical_Solution.stat_INTEGRAL_22D(density, iN, P[32], P[31] - P[32], 0, Math.PI, P).Real;
            }
            else if (P[16] == 3)
            {
                res = P[5] == P[13] ? 0 : Analytical_Solution.stat_INTEGRAL_22D(density, iN, P[32], P[31] - P[32], 0, Math.PI, P).Real;
            }
            return res;
        }

        /// <summary>
        /// Same field construction as fM2 with different weights. The ρ/y difference is weighted by
        /// 0.5·(795774.7154594767 - 1/p), and the second difference by 0.5·(k - ε0). For example,
        /// P[5] = 1 makes k equal ε0, so only the first term remains.
        /// </summary>
        public Complex fN(double z, double ρ, double[] P)
        {
            if (P[4] == 0)
            {
                P[4] = fmin;
            }
            double a = P[0];
            double b = P[2];
            double c = P[3];
            double c0 = P[10];
            double frequency = P[4];
            double k = Form1.Dane.ε0 * P[5];
            double n = P[6];
            double p = Form1.Dane.µ0 * P[8];
            double q = P[9];
            double v = 2 * π * frequency;
            var u = new Complex(-q, v);
            var w = (-q * n - (v * v - q * q) * k) * p;
            var r = (-2 * q * v * k + v * n) * p;
            var s = new Complex(Math.Sqrt(Math.Sqrt(r * r + w * w) + w), (r < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r * r + w * w) - w)) * sqrt_05;
            var uj0v = Fun.I(0, 0, s * a, err, Ltd);
            var M = P[8] * c / (s * uj0v);
            var R = P[8] * c0 / (M * s * uj0v);
            var r0 = Fun.I(0, 0, s * ρ, err, Ltd);
            var Ψ1ρ = M * s * r0 * (1 - R * 0.5 * b);
            var Ψ1y = M * s * r0 * (1 - R * (-0.5 * b));
            var r1 = Fun.I(0, 1, s * ρ, err, Ltd);
            var Ψ1ρ2 = -u * M * r1 * (1 - R * 0.5 * b);
            var Ψ1y2 = -u * M * r1 * (1 - R * (-0.5 * b));
            return Math.PI * (0.5 * (795774.7154594767 - 1 / p) * (Ψ1ρ * Complex.Conjugate(Ψ1ρ) - Ψ1y * Complex.Conjugate(Ψ1y)) + 0.5 * (k - Form1.Dane.ε0) * (Ψ1ρ2 * Complex.Conjugate(Ψ1ρ2) - Ψ1y2 * Complex.Conjugate(Ψ1y2))) * ρ;
        }

        /// <summary>
        /// Cases 0 to 3 are identical: density is integrated over 0..π at x with e = 3, and the
        /// full complex value is kept. Case -1 and other values return zero.
        /// </summary>
        public Complex FN(double x,double y,double[] P)
        {
            e = 3;
            Complex res = new Complex();
            if (P[16] == 0)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P);
            }
            else if (P[16] == 1)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P);
            }
            else if (P[16] == 2)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P);
            }
            else if (P[16] == 3)
            {
                res = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0, Math.PI, P);
            }
            return res;
        }

        /// <summary>
        /// Same bounds as FLP, but e = 5 and the complex result of case 1 is not reduced to its
        /// real part.
        /// </summary>
        public Complex Pγ(double x,double y,double[] P)
        {
            e = 5;
            Complex res = new Complex();
            if (P[16] == 0)
            {
                res = Analytical_Solution.stat_INTEGRAL_22D(density, iN, 0, P[0], 0, Math.PI, P);
            }
            else if (P[16] == 1)
            {
                res = Analytical_Solution.stat_INTEGRAL_22D(density, iN, P[32], P[31] - P[32], 0, Math.PI, P);
            }
            else if (P[16] == 2)
            {
                res = 0;
            }
            else if (P[16] == 3)
            {
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Closed-form companion of Pγ that shares the P layout and P[4] handling with FL_inf. Case
        /// -1 divides by n, so n = 0 gives a non-finite result. Case 1 sums four single-coefficient
        /// terms, and any P[16] other than -1, 0 or 1 returns zero.
        /// </summary>
        public Complex PγV_inf(bool org, double x, double y, double[] P)
        {
            if (P[4] == 0)
            {
                if (org)
                {
                    P[4] = 0;
                }
                else
                {
                    P[4] = fmin;
                }
            }
            Complex ph = 0;
            double a = P[0];
            double b = 0;
            double f = P[3];
            double i = P[10];
            double j = P[11];
            double m = P[12];
            double frequency = P[4];
            double k = Form1.Dane.ε0 * P[5];
            double n = P[6];
            double o = Form1.Dane.µ0 * P[7];
            double p = Form1.Dane.µ0 * P[8];
            double q = P[9];
            double v = 2 * π * frequency;
            var u = new Complex(-q, v);
            var w = (-q * n - (v * v - q * q) * k) * p;
            var r = (-2 * q * v * k + v * n) * p;
            var s = new Complex(Math.Sqrt(Math.Sqrt(r * r + w * w) + w), (r < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r * r + w * w) - w)) * sqrt_05;
            if (P[16] == -1)
            {
                b = P[1];
                ph = Math.PI * f * f * s.Real * a * b / n / Form1.Dane.µ0 / Form1.Dane.µ0;
            }
            if (P[16] == 0)
            {
                b = P[2];
                var μ1 = o;
                var μ2 = p;
                var n1 = Math.Sqrt(μ2 / μ1);
                var k2 = 2 * n1;
                var w2 = -(v * v - q * q) * Form1.Dane.ε0 * Form1.Dane.µ0;
                var r2 = -2 * q * v * Form1.Dane.ε0 * Form1.Dane.µ0;
                var s2 = new Complex(Math.Sqrt(Math.Sqrt(r2 * r2 + w2 * w2) + w2), (r2 < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r2 * r2 + w2 * w2) - w2)) * sqrt_05;
                // Case 0 adds the squared magnitudes of the order n1 - 1 and k2 - 1 terms at s2·a,
                // weighted by i² and j². The sum is scaled by |u·s2/s|², n and (1 -
                // e^{-2·Re(s)·a})/(2·Re(s)).
                ph = Math.PI * a * b * n * (μ2 * μ2 / Form1.Dane.µ0 / Form1.Dane.µ0) * (u * s2 / s) * Complex.Conjugate(u * s2 / s) * (1 - Math.Exp(-2 * s.Real * a)) / 2 / s.Real * (i * i * Fun.I(0, n1 - 1, s2 * a, err, Ltd) * Complex.Conjugate(Fun.I(0, n1 - 1, s2 * a, err, Ltd)) + j * j * Fun.I(0, k2 - 1, s2 * a, err, Ltd) * Complex.Conjugate(Fun.I(0, k2 - 1, s2 * a, err, Ltd)));
            }
            // γ and μ are built for every case but read only by case 1.
            var γ = new double[5];
            γ[1] = 4 / 3.0;
            γ[2] = 16.0 / 15;
            γ[3] = 32.0 / 21;
            γ[4] = 128.0 / 45;
            var μ = new double[5];
            μ[1] = f / 2;
            μ[2] = -i / 4;
            μ[3] = -j / 8;
            μ[4] = -m / 16;
            if (P[16] == 1)
            {
                for (byte k3 = 1; k3 <= 4; k3++)
                {
                    if (μ[k3] != 0)
                    {
                        // For example, with only f non-zero the sum is 0.5·9·(4/3)·(f/2)²·a² =
                        // 1.5·f²·a².
                        ph += 0.5 * (2 * k3 + 1) * (2 * k3 + 1) * γ[k3] * μ[k3] * μ[k3] * Math.Pow(a, 2 * k3);
                    }
                }
                // u·conj(u) is q² + v², and dividing twice by |s| uses the magnitude rather than
                // the complex s.
                ph *= Math.PI * n * u * Complex.Conjugate(u) * (p * p / Form1.Dane.µ0 / Form1.Dane.µ0) * (1 - 0 * Math.Exp(-2 * s.Real * a)) / s.Real / s.Magnitude / s.Magnitude;
            }
            return ph;
        }

        /// <summary>
        /// Case -1 is the same expression as in PγV_inf. Case 0 weights the same order sums by
        /// Re(u/s)·|s2|² instead of the volume factors. Case 1 omits the 0.5 and the n and |u|²
        /// factors.
        /// </summary>
        public Complex PγS_inf(bool org, double x, double y, double[] P)
        {
            if (P[4] == 0)
            {
                if (org)
                {
                    P[4] = 0;
                }
                else
                {
                    P[4] = fmin;
                }
            }
            Complex ph = 0;
            double a = P[0];
            double b = 0;
            double f = P[3];
            double i = P[10];
            double j = P[11];
            double m = P[12];
            double frequency = P[4];
            double k = Form1.Dane.ε0 * P[5];
            double n = P[6];
            double o = Form1.Dane.µ0 * P[7];
            double p = Form1.Dane.µ0 * P[8];
            double q = P[9];
            double v = 2 * π * frequency;
            var u = new Complex(-q, v);
            var w = (-q * n - (v * v - q * q) * k) * p;
            var r = (-2 * q * v * k + v * n) * p;
            var s = new Complex(Math.Sqrt(Math.Sqrt(r * r + w * w) + w), (r < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r * r + w * w) - w)) * sqrt_05;
            if (P[16] == -1)
            {
                b = P[1];
                ph = Math.PI * f * f * s.Real * a * b / n / Form1.Dane.µ0 / Form1.Dane.µ0;
            }
            if (P[16] == 0)
            {
                b = P[2];
                var μ1 = o;
                var μ2 = p;
                var n1 = Math.Sqrt(μ2 / μ1);
                var k2 = 2 * n1;
                var w2 = -(v * v - q * q) * Form1.Dane.ε0 * Form1.Dane.µ0;
                var r2 = -2 * q * v * Form1.Dane.ε0 * Form1.Dane.µ0;
                var s2 = new Complex(Math.Sqrt(Math.Sqrt(r2 * r2 + w2 * w2) + w2), (r2 < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(r2 * r2 + w2 * w2) - w2)) * sqrt_05;
                ph = Math.PI * a * b * (μ2 / Form1.Dane.µ0 / Form1.Dane.µ0) * (u / s).Real * s2 * Complex.Conjugate(s2) * (i * i * Fun.I(0, n1 - 1, s2 * a, err, Ltd) * Complex.Conjugate(Fun.I(0, n1 - 1, s2 * a, err, Ltd)) + j * j * Fun.I(0, k2 - 1, s2 * a, err, Ltd) * Complex.Conjugate(Fun.I(0, k2 - 1, s2 * a, err, Ltd)));
            }
            var γ = new double[5];
            γ[1] = 4 / 3.0;
            γ[2] = 16.0 / 15;
            γ[3] = 32.0 / 21;
            γ[4] = 128.0 / 45;
            var μ = new double[5];
            μ[1] = f / 2;
            μ[2] = -i / 4;
            μ[3] = -j / 8;
            μ[4] = -m / 16;
            if (P[16] == 1)
            {
                for (byte k3 = 1; k3 <= 4; k3++)
                {
                    if (μ[k3] != 0)
                    {
                        // For example, with only f non-zero the sum is 9·(f/2)²·a²·(4/3) =
                        // 3·f²·a².
                        ph += (2 * k3 + 1) * (2 * k3 + 1) * μ[k3] * μ[k3] * Math.Pow(a, 2 * k3) * γ[k3];
                    }
                }
                ph *= Math.PI * (u / s).Real * (p / Form1.Dane.µ0 / Form1.Dane.µ0);
            }
            return ph;
        }

        /// <summary>
        /// Same integration bounds as Pγ with e = 6. Cases 2 and 3 and any other P[16] return zero.
        /// </summary>
        public Complex ΔS(double x,double y,double[] P)
        {
            e = 6;
            Complex res = new Complex();
            if (P[16] == 0)
            {
                res = Analytical_Solution.stat_INTEGRAL_22D(density, iN, 0, P[0], 0, Math.PI, P);
            }
            else if (P[16] == 1)
            {
                res = Analytical_Solution.stat_INTEGRAL_22D(density, iN, P[32], P[31] - P[32], 0, Math.PI, P);
            }
            else if (P[16] == 2)
            {
                res = 0;
            }
            else if (P[16] == 3)
            {
                res = 0;
            }
            return res;
        }
    }
}
