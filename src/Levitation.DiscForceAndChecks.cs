/*
 * Computes force-related complex quantities for a metal sample in the levitation model from the
 * shared parameter array P, which holds relative material values, frequency and geometry. s2
 * builds a complex wave number from P and returns a closed-form vertical term at radius ρ. S picks
 * a horizontal-force mode from P[16] and passes density to Analytical_Solution.stat_INTEGRAL_11D,
 * while Sprawdzenia evaluates density directly. S and Sprawdzenia each assign the shared field e
 * (7 or 100) before calling into density.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Numerics;

namespace Field_Analysis
{
    public partial class Levitation
    {
        private static Form1 forma1 = new Form1();             // powiązany formularz
        private static readonly double fmin = 1e-5;             // wartość zastępcza częstotliwości dla f=0
        private static readonly double Ltd = 30.0;              // graniczna wartość argumentu 
        /// <summary>
        /// err and Ltd are the tolerance and argument limit passed to every Fun.I call in s2.
        /// </summary>
        private static readonly double err = 1E-30;
        private static double π = Math.PI;
        private static double sqrt_05 = Math.Sqrt(0.5);
        private static Complex i1 = Complex.ImaginaryOne;
        private static int MaxIterFhg = 100;
        private static double epsFhg = 1.0E-20;

        //-------------------------------------------------------------------------------
        // Obliczanie składowej pionowej (z) siły działającej tarcze metalowa:
        public Complex s2(double z, double ρ, double[] P)
        {
            // A zero frequency is replaced by fmin before ω is formed; the write goes into the
            // caller's P, so later users of the same array see fmin.
            if (P[4] == 0)
                P[4] = fmin;

            var a = P[0];
            var b = P[1];
            // f is read from P[10], separate from the frequency f1 taken from P[4].
            var f = P[10];
            var i0 = P[3];
            var f1 = P[4];
            // ε is P[5] scaled by the vacuum permittivity and μ0, μ2 are P[7], P[8] scaled by the
            // vacuum permeability, so P carries relative values.
            var ε = Form1.Dane.ε0 * P[5];
            var σ = P[6];
            var μ0 = Form1.Dane.µ0 * P[7]; // wpz - w próżni
            var μ2 = Form1.Dane.µ0 * P[8]; // przenikalność magnetyczna wzorcowa
            var λ = P[9];


            var ω = 2 * π * f1;
            var ω0 = new Complex(-λ, ω);
            var k0x = (-λ * σ - ((ω * ω) - λ * λ) * ε) * μ2;
            var k0y = (-2 * λ * ω * ε + ω * σ) * μ2;
            // k is the square root of k0x + i·k0y: the real part is √((|k²|+k0x)/2) and the
            // imaginary part takes the sign of k0y; for k0x=0, k0y=2 this gives k=1+i, and
            // (1+i)²=2i.
            var k = new Complex(Math.Sqrt(Math.Sqrt(k0y * k0y + k0x * k0x) + k0x), (k0y < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(k0y * k0y + k0x * k0x) - k0x)) * sqrt_05;
            Complex B0;
            Complex i2, i3, i4;

            i2 = i3 = i4 = new Complex(0, 0);
            B0 = (P[8] * i0) / k / Fun.I(0, 0, k * a, err, Ltd);

            i2 = 0 + 0.5 * f * ρ;
            // i3 and i4 differ only in the sign of the 0.5·b term.
            i3 = -ω0 * B0 * Fun.I(0, 1, k * ρ, err, Ltd) + 0.5 * ω0 * f * ρ * (0.5 * b);
            i4 = -ω0 * B0 * Fun.I(0, 1, k * ρ, err, Ltd) + 0.5 * ω0 * f * ρ * (-0.5 * b);
          
            return (π / μ0) * (i3 - i4) * Complex.Conjugate(i2) * ρ;
        }
        //-----------------------------------------------------------------------------------------
        // Obliczanie składowej poziomej (r) siły działającej na próbkę metalową:
        public Complex S(double x, double y, double[] P)
        {
            var result = Complex.Zero;
            e = 7;
            // P[16] selects the mode: 0 integrates with 0.0 in place of x, 1 passes x, 2 and 3
            // give zero, and any other value leaves result at Complex.Zero.
            if (P[16] == 0)
            {
                result = Analytical_Solution.stat_INTEGRAL_11D(2, density, 0.0, 0.0, π, P);
            }
            if (P[16] == 1)
            {
                result = Analytical_Solution.stat_INTEGRAL_11D(2, density, x, 0.0, π, P);
            }
            if (P[16] == 2)
            {
                result = 0;
            }

            if (P[16] == 3)
            {
                result = 0;
            }


            return result;
        }
        //-----------------------------------------------------------------------------------
        public Complex Sprawdzenia(double x, double y, double[] P)
        {
            // Sets e to 100 instead of S's 7, then evaluates density at the point itself with no
            // integration.
            e = 100;
            return density(x, y, P);
        }
    }
}
