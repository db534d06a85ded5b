using System;
using System.Numerics;

namespace Field_Analysis
{
    /// <summary>
    /// Complex elementary and special functions built on System.Numerics.Complex; all members are
    /// static.
    /// </summary>
    class Fun
    {

        #region Trigonometryczne zespolone

        /// <summary>
        /// Funkcja SIN dla z = a+ib=ζ x + iy  a=ζ x;  b=y
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex SinC(Complex z)
        {
            double a = z.Real;
            double b = z.Imaginary;
            // sin(a+ib) = sin a cosh b + i cos a sinh b, so SinC(π/2 + i) gives cosh 1 ≈ 1.543
            // with zero imaginary part.
            return new Complex(Math.Sin(a) * Math.Cosh(b), Math.Cos(a) * Math.Sinh(b));
        }

        /// <summary>
        /// Funkcja COS
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex CosC(Complex z)
        {
            double a = z.Real;
            double b = z.Imaginary;
            // cos(a+ib) = cos a cosh b − i sin a sinh b.
            return new Complex(Math.Cos(a) * Math.Cosh(b), -Math.Sin(a) * Math.Sinh(b));
        }

        /// <summary>
        /// Funkcja COSH(z)=ch(x)cos(y)+ish(x)sin(y)
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex CoshC(Complex z)
        {
            double a = z.Real;
            double b = z.Imaginary;
            return new Complex(Math.Cos(b) * Math.Cosh(a), Math.Sin(b) * Math.Sinh(a));
        }

        /// <summary>
        /// Funkcja SINH
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex SinhC(Complex z)
        {
            double a = z.Real;
            double b = z.Imaginary;
            return new Complex(Math.Cos(b) * Math.Sinh(a), Math.Sin(b) * Math.Cosh(a));
        }
        
        /// <summary>
        /// Wykladnicza
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex ExpC(Complex z)
        {
            double a = Math.Exp(z.Real);
            double b = z.Imaginary;
            return new Complex(a * Math.Cos(b), a * Math.Sin(b));
        }

        /// <summary>
        /// Ln
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex LnC(Complex z)                                 
        {
            double a, b;                                       
            b = z.Magnitude;
            // Atan2 keeps the phase in (−π, π], so this is the principal logarithm; a zero
            // argument gives a real part of negative infinity.
            a = Math.Atan2(z.Imaginary, z.Real);                  
            return new Complex(Math.Log(b), a);
        }

        /// <summary>
        /// a^z
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex PowC_old(Complex a, Complex z)
        {
            Complex PowOrg = new Complex(0, 0);                  
            if (a.Magnitude != 0)
            {
                // A zero base gives 0 for every exponent, including z = 0.
                PowOrg = ExpC(z * LnC(a));                        
            }            
            return PowOrg;
        }

        /// <summary>
        /// New:
        /// https://stackoverflow.com/questions/2639044/raising-a-complex-number-to-a-complex-power-in-c
        /// </summary>
        /// <param name="a"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex PowC(Complex a, Complex z)
        {
            double R, theta, expA, Zy;
            R = a.Magnitude;
            // Uses the principal branch through a.Phase, so 1^z stays real and (−1)^(1/2) gives i
            // up to rounding.
            if (R != 0)
            {

                theta = a.Phase;
                Complex f = new Complex(Math.Log(R), theta);
                f *= z;
                expA = Math.Exp(f.Real);
                Zy = f.Imaginary;
                return new Complex(expA * Math.Cos(Zy), expA * Math.Sin(Zy));
            }
            // 0^0 is taken as 1; 0 to any other power gives 0, with no separate case for exponents
            // whose real part is not positive.
            if (z == Complex.Zero)
                return new Complex(1, 0);
            else
                return new Complex(0, 0);
        }  
        #endregion
       
        #region Funkcja specjalna

        /// <summary>
        /// Reciprocal Gamma Function
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static Complex Γ_1(Complex x)
        {
            int i = 0;
            Complex gZ = 0;
            // Lanczos coefficients for g = 5 with six terms; they belong together with the shift
            // of 5.5 below.
            double[] Lanczos = { 1.000000000190015, 76.18009172947146, -86.50532032941678,
                                 24.01409824083091, -1.231739572450155, 1.208650973866179E-3, -5.395239384953E-6};
            double G = Math.Sqrt(2.0 * Math.PI);
            Complex g = new Complex(G, 0);
            Complex sumLanczos = new Complex(0, 0);

            // 1/Γ(0) is 0, and returning early avoids dividing by z = 0 further down.
            if (x.Real == 0 && x.Imaginary == 0) return new Complex(0, 0);

            Complex z;
            // The series is evaluated only for a nonnegative real part; negative arguments are
            // mapped back through the reflection formula.
            if (x.Real < 0)
                z = -x;
            else
                z = x;
            for (i = 1; i <= 6; i++)
            {
                sumLanczos = sumLanczos + Lanczos[i] / (z + i);
            }

            // The division by z turns Γ(z+1) into Γ(z).
            gZ = g * (Lanczos[0] + sumLanczos) *
                Fun.PowC(z + 5.500000000000000, z + 0.5000000000000000) *
                    Fun.ExpC(-z - 5.5000000000000000) / z;

            if (x.Real < 0)
            {
                // Reflection formula Γ(x)Γ(−x) = −π/(x sin πx) with x = −z; at negative integers
                // sin(πz) is 0, so gZ becomes infinite and its reciprocal 0, matching the poles of
                // Γ.
                gZ = -Math.PI / (z * gZ * Fun.SinC(Math.PI * z));
            }

            return (1 / gZ);
        }

        /// <summary>
        /// Silnia Factorial
        /// </summary>       
        private static double Factorial(int Number)
        {
            // Negative arguments return 1 and are not treated as an error.
            if (Number < 0) return 1;
            switch (Number)
            {
                case 0: return 1;
                case 1: return 1;
                // Recursion depth grows with Number; the result overflows to infinity for Number
                // above 170.
                default: return Number * Factorial(Number - 1);
            }
        }

        /// <summary>
        /// Suma szeregu harmonicznego 
        /// </summary>
        private static double H(int Number)
        {
            // H(n) = 1 + 1/2 + … + 1/n, for example H(3) = 1.8333; negative n gives 0.
            if (Number < 0) return 0;
            switch (Number)
            {
                case 0: return 0;
                case 1: return 1;
                default: return H(Number - 1) + (1.0 / Number);
            }
        }

        #endregion

        #region Funkcje Bessela I, K i pochodne 
        /// <summary>
        /// Funkcja Bessela Iv(z) dla modyfikowanej funkcji Bessela I
        /// metoda asypmtotyczna i szeregi
        /// </summary>
        /// <param name="f">z From the Complex plane</param>
        /// <param name="v">v - the order of the Modified Bessel function atk I</param>
        /// <param name="z">z - Complex number - to determine value from it - ex. z=t^2</param>
        /// <param name="error">double - error frequency for integration closed to zero</param>
        /// <param name="Limit">double - double - limit for integration closed to infinity</param>
        /// <returns></returns>
        public static Complex I(Complex f, Complex v, Complex z, double error, double Limit)
        {
            Complex ii, i, m, f1, apy1, z2;
            Complex I1 = new Complex(0, 0);
            int j;

            // Above Limit the asymptotic series is used, otherwise the ascending power series; f
            // scales the result by a power of z.
            if (z.Magnitude > Limit)
            {
                f1 = 1;
                apy1 = 1;
                j = 0;
                m = 1;

                // Terms of an asymptotic series begin to grow after about |2z| of them, so each
                // loop stops there at the latest, at its smallest term.
                do
                {
                    j += 1;
                    apy1 = apy1 / ((-2) * z * j);
                    m = m * (v + j - 0.5) * (v - j + 0.5);
                    i = apy1 * m;
                    f1 = f1 + i;

                } while (i.Magnitude > 1.0E-50 && j < 2 * z.Magnitude);

                // The e^z part is added to the second e^−z series, whose phase factor depends on
                // the half-plane in which z lies.
                I1 = f1 * ExpC(z);

                ii = 1;
                apy1 = 1;
                j = 0;
                m = 1;

                do
                {
                    j += 1;
                    apy1 = apy1 / (2 * z * j);
                    m = m * (v + j - 0.5) * (v - j + 0.5);
                    i = apy1 * m;
                    ii = ii + i;

                } while (i.Magnitude > 1.0E-50 && j < 2 * z.Magnitude);

                if ((-Math.PI / 2 < z.Phase) && (z.Phase < (3.0 / 2) * Math.PI)) I1 = I1 + ii * ExpC(-z + i1 * (v + 0.50) * Math.PI);
                else I1 = I1 + ii * ExpC(-z - i1 * (v + 0.50) * Math.PI);
                I1 = I1 * PowC(z, f - 0.5) * Math.Sqrt(1.0 / 2 / Math.PI);
            }
            else
            {
                z2 = z * z / 4.0;
                // For order 0, Γ_1(v)/v would be 0/0, so 1/Γ(1) = 1 is used directly.
                if (v == o)
                {
                    apy1 = r1;
                }
                else
                {
                    // Γ_1(v)/v equals 1/Γ(v+1), the first coefficient of the series.
                    apy1 = Γ_1(v) / v;
                }
                I1 = apy1;
                j = 1;
                do
                {
                    // Each term is the previous one times (z²/4)/(j(j+v)), matching the ratio of
                    // neighbouring terms of Σ(z²/4)^j/(j!Γ(v+j+1)).
                    apy1 = apy1 * z2 / j / (v + j);
                    I1 = I1 + apy1;
                    ++j;
                }
                // Continues while a term is above the absolute tolerance or above the relative
                // tolerance for either component.
                while ((Math.Abs(apy1.Real) > error) || (Math.Abs(apy1.Imaginary) > error)
                  || (Math.Abs(apy1.Real) > error * Math.Abs(I1.Real)) || (Math.Abs(apy1.Imaginary) > error * Math.Abs(I1.Imaginary)));

                // Restores the (z/2)^v factor and the additional z^f scaling.
                I1 = I1 * PowC(0.5, v) * PowC(z, v + f);
            }
     
            return I1;
        }

        /// <summary>
        /// Funkcja Bessela Iv(z) dla modyfikowanej funkcji Bessela I
        /// metoda asypmtotyczna i szeregi
        /// </summary>
        /// <param name="f">z From the Complex plane</param>
        /// <param name="v">v - the order of the Modified Bessel function atk I</param>
        /// <param name="z">z - Complex number - to determine value from it - ex. z=t^2</param>
        /// <param name="error">double - error frequency for integration closed to zero</param>
        /// <param name="Limit">double - double - limit for integration closed to infinity</param>
        /// <returns></returns>
        public static Complex dI(Complex f, Complex v, Complex z, double error, double Limit)
        {
            int bi = 1;
            Complex apy1 = new Complex(0, 0);
            if (bi == 1)
            {
                // Central difference with step 1e-7·z, and never less than 1e-6, so that z = 0
                // does not give a zero step.
                Complex e = 0.0000001 * z;
                if (e.Magnitude < 0.000001) e = 0.000001;
                apy1 = (I(f, v, z + 0.5 * e, error, Limit) - I(f, v, z - 0.5 * e, error, Limit)) / e;
            }

            if (bi == 2)
            {
                // bi is fixed at 1, so only the difference quotient above is evaluated.
                apy1 = (f + v) * I(f - 1, v, z, error, Limit) + I(f, v + 1, z, error, Limit);
            }

            if (bi == 3)
            {
                apy1 = (f - v) * I(f - 1, v, z, error, Limit) + I(f, v - 1, z, error, Limit);
            }
            return apy1;
        }

        /// <summary>
        /// Odwrotna Bessela Ig
        /// </summary>
        public static Complex Ig(Complex f, Complex v, Complex z, double error, double Limit)
        {
            Complex ii, i, m, f1, apy1;
            Complex I1 = new Complex(0, 0);
            int j;

            if (z.Magnitude <= Limit) return I(f, v, z, error, Limit) * ExpC(-z);
            f1 = 1;
            apy1 = 1;
            j = 0;
            m = 1;

            do
            {
                j += 1;
                apy1 = apy1 / ((-2) * z * j);
                m = m * (v + j - 0.5) * (v - j + 0.5);
                i = apy1 * m;
                f1 = f1 + i;

            } while (i.Magnitude > 1.0E-50 && j < 2 * z.Magnitude);

            I1 = f1;
            ii = 1;
            apy1 = 1;
            j = 0;
            m = 1;

            do
            {
                j += 1;
                apy1 = apy1 / (2 * z * j);
                m = m * (v + j - 0.5) * (v - j + 0.5);
                i = apy1 * m;
                ii = ii + i;

            } while (i.Magnitude > 1.0E-50 && j < 2 * z.Magnitude);

            if ((-Math.PI / 2 < z.Phase) && (z.Phase < (3.0 / 2) * Math.PI)) I1 = I1 + ii * ExpC((-2.00) * z + i1 * (v + 0.50) * Math.PI);
            else I1 = I1 + ii * ExpC((-2.00) * z - i1 * (v + 0.50) * Math.PI);

            I1 = I1 * PowC(z, f - (1.00 / 2.00)) * Math.Sqrt(1.0 / 2 / Math.PI);

            return I1;
        }

        /// <summary>
        /// Pochodna Bessela Ig
        /// </summary>
        public static Complex dIg(Complex f, Complex v, Complex z, double error, double Limit)
        {
            Complex a = new Complex(0, 0);                                                 
            Complex e = 0.0000001 * z;                                                  
            if (e.Magnitude < 0.000001) e = 0.000001;                                   
            a = (Ig(f, v, z + 0.5 * e, error, Limit) - Ig(f, v, z - 0.5 * e, error, Limit)) / e;
            return a;
        }

        
        /// <summary>
        /// Modified Bessel Functions K
        /// </summary>
        /// <param name="f">FLaplace or Fhelmholtz</param>
        /// <param name="v">v - the order of the Modified Bessel function</param>
        /// <param name="z">z - complex variable</param>
        /// <param name="error">double - how to calculate the error</param>
        /// <param name="Limit">double - double - to know when to use  the Debye formula instead of normal formula </param>
        /// <returns> </returns>
        public static Complex K(Complex f, Complex v, Complex z, double error, double Limit)
        {
            Complex ii = new Complex();
            Complex i = new Complex();
            Complex iz = new Complex();
            Complex m = new Complex();
            Complex f1 = new Complex();
            Complex apy1 = new Complex();
            Complex K0 = new Complex(0, 0);
            int j;
            int k;
            int p;
            double modlab, modlef;

            if (z.Magnitude > Limit)
            {
                f1 = 1;
                apy1 = 1;
                j = 0;
                m = 1;
                do
                {
                    j += 1;
                    apy1 = apy1 / (2 * z * j);
                    m = m * (v * v - ((j - 0.5) * (j - 0.5)));
                    i = apy1 * m;
                    f1 = f1 + i;
                } while (i.Magnitude > 1.0E-50 && j < 2 * z.Magnitude);
                // Large-argument form K_v(z) ≈ √(π/2z)·e^(−z)·Σ, combined with the z^f scaling.
                K0 = f1 * Fun.PowC(z, f - (1.0 / 2.0)) * Fun.ExpC(-z) * Math.Sqrt(Math.PI / 2.00);
            }
            else
            if ((v.Real == Math.Round(v.Real)) && (v.Imaginary == 0))
            {
                // The order is used as an Int16 magnitude, so a negative integer order takes the
                // value of |v|.
                p = Convert.ToInt16(Math.Abs(Math.Round(v.Real)));
                K0 =
                      Fun.PowC(-1, p + 1) * (CE + Fun.LnC(0.50 * z)) * Fun.I(f, p, z, error, Limit) * Fun.PowC(z, -f);

                // Finite sum ½(z/2)^(−p) Σ (p−k−1)!/k! (−z²/4)^k for k < p; when p = 0 the loop
                // does not run and iz stays 0.
                apy1 = Factorial(p - 1);
                iz = 0;
                for (int g = 0; g < p; g++)
                {
                    iz += apy1;
                    apy1 = -apy1 * (0.25 * z * z) / (p - (g + 1)) / (g + 1);
                }
                iz = iz * 0.50 * Fun.PowC((0.50) * z, -p);
                k = 0;
                apy1 = 1 / Factorial(p);
                modlab = 0;
                modlef = 0;
                // modlef starts at H(p) and modlab at H(0), so that each term is weighted by H(k)
                // + H(p+k).
                for (int h = 1; h <= p; h++) modlef += 1.0 / h;
                do
                {
                    ii = ii + apy1 * (modlab + modlef);
                    ++k;
                    modlab +=  1.0/k;
                    modlef+= 1.0/(p+k);
                    apy1 = apy1 * (0.25 * z * z) / k / (p + k);
                }
                while ((apy1.Magnitude > error) || (apy1.Magnitude > error * ii.Magnitude));
                ii = ii * 0.5 * Fun.PowC(-1, p) * Fun.PowC(0.5 * z, p);
                K0 = K0 + iz + ii;
                // K0 and iz are not scaled by z^f in the same way as ii; this multiplication
                // applies to all three.
                K0 *= Fun.PowC(z, f);					      
            }
            else
            {
                // Non-integer order: K_v = π/2 · (I_−v − I_v)/sin(vπ).
                K0 = Math.PI / 2 * (I(f, -v, z, error, Limit) - I(f, v, z, error, Limit)) / SinC((v) * Math.PI);
            }
            return K0;
        }

        /// <summary>
        /// Pochodna Bessela dK
        /// </summary>
        /// <param name="f">FLaplace or Fhelmholtz</param>
        /// <param name="v">v - the order of the Modified Bessel function</param>
        /// <param name="z">z - complex variable</param>
        /// <param name="error">double - how to calculate the error</param>
        /// <param name="Limit">double - double - to know when to use  the Debye formula instead of normal formula </param>
        /// <returns></returns>
        public static Complex dK(Complex f, Complex v, Complex z, double error, double Limit)
        {
            int bi = 1;
            Complex apy1 = new Complex(0, 0);
            if (bi == 1)
            {
                Complex e = 0.0000001 * z;
                if (e.Magnitude < 0.000001) e = 0.000001;
                apy1 = (K(f, v, z + 0.5 * e, error, Limit) - K(f, v, z - 0.5 * e, error, Limit)) / e;
            }
            if (bi == 2)
            {
                apy1 = (f + v) * K(f - 1, v, z, error, Limit) - K(f, v + 1, z, error, Limit);
            }
            if (bi == 3)
            {
                apy1 = (f - v) * K(f - 1, v, z, error, Limit) - K(f, v - 1, z, error, Limit);
            }
            return apy1;
        }

        /// <summary>
        /// Modified Bessel Functions Kg
        /// </summary>
        public static Complex Kg(Complex f, Complex v, Complex z, double error, double Limit)
        {
            Complex i, m, f1, apy1;
            Complex K0 = new Complex(0, 0);
            int j;
            if (z.Magnitude <= Limit) return K(f, v, z, error, Limit) * ExpC(z);
            f1 = 1.0;
            apy1 = 1.0;
            j = 0;
            m = 1;
            do
            {
                j += 1;
                apy1 = apy1 / (2 * z * j);
                m = m * (v * v - ((j - 0.5) * (j - 0.5)));
                i = apy1 * m;
                f1 = f1 + i;
            }
            while (i.Magnitude > 1.0E-100 && j < 2 * z.Magnitude);
            // The factor ExpC(−z·0) is 1, so this is K scaled by e^z; the loop stops below 1e-100,
            // a tighter bound than in K, or at its smallest term.
            K0 = f1 * Fun.PowC(z, f - (1.0 / 2.0)) * Fun.ExpC(-z * 0) * Math.Sqrt(Math.PI / 2.00);
            return K0;
        }

        /// <summary>
        /// Pochodna Bessela dK
        /// </summary>
        /// <param name="f">FLaplace or Fhelmholtz</param>
        /// <param name="v">v - the order of the Modified Bessel function</param>
        /// <param name="z">z - complex variable</param>
        /// <param name="error">double - how to calculate the error</param>
        /// <param name="Limit">double - double - to know when to use  the Debye formula instead of normal formula </param>
        /// <returns></returns>
        public static Complex dKg(Complex f, Complex v, Complex z, double error, double Limit)
        {
            Complex a = new Complex(0, 0);
            Complex e = 0.0000001 * z;
            if (e.Magnitude < 0.000001) e = 0.000001;
            a = (Kg(f, v, z + 0.5 * e, error, Limit) - Kg(f, v, z - 0.5 * e, error, Limit)) / e;
            return a;
        }

        /// <summary>
        /// Wlasciwa Funkcja dLaplace
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex wLaplace(Complex z)
        {
            return 0.5 / Math.PI * LnC(z);
        }

        /// <summary>
        ///  Pochodna wlasciwa Funkcja dLaplace
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex dwLaplace(Complex z)
        {
            // Derivative of ln(z)/(2π), which is 1/(2πz).
            return 0.5 / z / Math.PI;
        }

        
        /// <summary>
        /// Wlasciwa postac Funkcji Greena dla rownania Helmholtza K0()
        /// </summary>
        /// <param name="z">Punkt w dziedzinie </param>
        /// <returns></returns>
        public static Complex wHelmholtz1(Complex z)
        {
            // Kernel ½π⁻¹·K₀(z) of the 2D modified Helmholtz operator, with the asymptotic form
            // used when |z| > 20.
            return 0.5 * K(o, o, z, errH, LtdH) / Math.PI;
        }

        /// <summary>
        /// Pochodna Wlasciwa postac Funkcji Greena dla rownania Helmholtza K0()
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex dwHelmholtz1(Complex z)
        {
            // Uses K₀' = −K₁.
            return -0.5 * K(o, r1, z, errH, LtdH) / Math.PI;
        }

        
        /// <summary>
        /// Wlasciwa postac Funkcji Greena dla rownania Helmholtza I_0()K_0()
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex wHelmholtz2(Complex z)
        {
            // Adds the multiple aI of I₀ to the K₀ kernel; both terms share the same tolerance and
            // limit.
            return aI * I(o, o, z, errH, LtdH) - 0.5 * K(o, o, z, errH, LtdH) / Math.PI;
        }

        /// <summary>
        /// Pochodna wlasciwa postac dla rownania Helmholtza I_0()K_0()
        /// </summary>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Complex dwHelmholtz2(Complex z)
        {
            return aI * I(o, r1, z, errH, LtdH) + 0.5 * K(o, r1, z, errH, LtdH) / Math.PI;
        }

        #endregion

        private static readonly double CE = 0.5772156649015329;                 // stala Eulera
        private static readonly Complex o = new Complex(0, 0);                     // 0
        private static readonly Complex r1 = new Complex(1, 0);                    // 1
        private static readonly Complex i1 = new Complex(0, 1);                    // i
        private static readonly double LtdH = 20;  // granica rozwiniecia asymptotycznego
        private static readonly double errH = 1E-20; // prec
        /// <summary>
        /// (ln 2 − γ)/(2π) − 0.5 ≈ 0.01844 − 0.5 = −0.48156.
        /// </summary>
        private static readonly double aI = (Math.Log(2.0) - CE) / 2.0 / Math.PI - 0.5;
    }
}
