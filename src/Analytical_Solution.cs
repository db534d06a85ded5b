/*
 * Evaluates series solutions for a complex z-directed potential and for the fields, current,
 * energy and loss densities derived from it. It does so on a rectangular strip, on a strip whose
 * material varies as a power of (1 + x), and on a disc, and then integrates those densities
 * numerically. Every evaluator takes a point and one shared double[] P, whose slots hold geometry,
 * frequency, material scales, an exponent and the term count P[15]; the derived quantities call
 * Az, Hx, Hy or jz_circ again at each point and cache nothing. Zl_Poynting, Zl_circ and the Rl_
 * methods first write their sweep value into P[4] or P[9], so every later caller sees the changed
 * array, and then add area integrals from INTEGRAL_2D_rect or INTEGRAL_2D_circ. The other
 * quadratures apply Gauss–Legendre or equal-weight rules over subdivided intervals or rectangles,
 * and take their integrands through the two delegate types at the end.
 */
using System;
using System.Windows.Forms;
using System.Numerics;
using Field_Analysis;

namespace Field_Analysis
{
    /// <summary>
    /// There are no instance fields. All per-call data arrives in P, so the object carries nothing
    /// from one call to the next, and the static fields below are read-only constants.
    /// </summary>
    public class Analytical_Solution
    {
        
        /// <summary>
        /// Each method here that reads a frequency swaps a zero for this value. With f = 0 and
        /// sigma = 0, p, pr and pim would all be exactly zero, and gamma, g, the series and Ll/Ll0
        /// divide by them; 1e-10 keeps pim slightly positive when γ and u_z are positive.
        /// </summary>
        private static readonly double fmin = 0.0000000001;
        /// <summary>
        /// Ltd and err are only passed on, as the last two arguments of the Fun calls in AzNH and
        /// AzNH_great. The circular methods pass their own literals 0.0000001 and 15 instead.
        /// </summary>
        private static readonly double Ltd = 30;
        private static readonly double err = 1e-30;

        /// <summary>
        /// Sums N = P[15] terms: n = 0 has no y dependence, and each n ≥ 1 adds a cos(2πny/a)
        /// harmonic, so Az is even and a-periodic in y. Taking Fun.CoshC and Fun.SinhC as cosh and
        /// sinh, the n = 0 term has zero x-derivative at x = 0 and x-derivative -u_z·k/a at x = b,
        /// whatever gamma is. Hx, Hy, Ez, jz, dP, ee, em and err_H all call this method, so any
        /// change here moves every one of them.
        /// </summary>
        public Complex Az(double x, double y, double[] P) {
            double pom = Math.Sqrt(1 / 2.0);
            // Convert.ToInt16 rounds P[15] to the nearest integer, with ties going to the even
            // value, and throws OverflowException outside the short range. N = 0 leaves the loop
            // empty and Az returns zero.
            int N = Convert.ToInt16(P[15]);

            // b = P[0] is the x extent and a = P[1] the y period. INTEGRAL_2D_rect covers x in [0,
            // P[0]] and y in [-P[1]/2, P[1]/2], which is exactly one period of every cos(2πny/a)
            // harmonic.
            double b = P[0];
            double a = P[1];
            // xs enters only through the weights sin(πn·xs/a)/(πn·xs/a). As the Hy comment shows,
            // it is the width in y over which the boundary value is spread.
            double xs = P[2];

            
            // ε and the two permeabilities are P[5], P[7] and P[8] scaled by the Form1.Dane
            // constants, while γ = P[6] and sigma = P[9] are used as given. u appears only in
            // beta_x, which sets how the y wavenumber enters; u_z appears everywhere else.
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI* f;
            // p = -sigma + iω, so p.Real is exactly -sigma. Zl_Poynting and Zl_circ test that
            // value to decide whether to add their volume terms.
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            // k is P[3] scaled by (1 + p*ε/γ). The impedance methods later multiply by the
            // squared magnitude of this same factor, so it has to stay consistent with them.
            Complex k = k0*(1 + p * ε / γ);
            Complex sum = new Complex(0, 0);
            // pr and pim are the real and imaginary parts of u_z·p·(γ + p·ε), since p² = σ² − ω² −
            // 2iσω. Example with σ = 0: pr = −ω²·ε·u_z and pim = ω·γ·u_z, so gamma² = u_z·p·(γ +
            // p·ε).
            double pr = (-sigma * γ - (w0 * w0 - sigma * sigma) * ε) * u_z;
            double pim = (-2 * sigma * w0 * ε + w0 * γ) * u_z;
            // This is the principal complex square root written out by hand. With pom = 1/sqrt(2),
            // it gives sqrt((|z| + pr)/2) + i*sign(pim)*sqrt((|z| - pr)/2) for z = pr + i*pim.
            // Example: pr = -3, pim = 4 gives |z| = 5 and gamma
            // = 1 + 2i, and (1 + 2i)^2 = -3 + 4i. The same construction recurs wherever gamma or g
            // is built.
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim* pim + pr* pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim* pim + pr* pr) - pr))*pom;
      
            for (int n = 0; n < N; n++)
            {
                // The n = 0 term has weight 1 and each harmonic below has an extra factor 2, the
                // usual pattern of a cosine Fourier series whose constant term is not doubled.
                if (n == 0)
                {
                    //TE mode   
                    sum +=  - (u_z *k/a)*  Fun.CoshC(gamma * x)/gamma/Fun.SinhC(gamma*b); 
                }
                else
                {
                   
                        // A harmonic is left out when the sine is exactly 0. With xs = 0 that
                        // happens for every n, so only n = 0 remains and the 0/0 quotient is never
                        // formed. For xs = a, Math.Sin(π·n) is tiny but not exactly zero, so those
                        // harmonics stay in with near-zero weight.
                        if (Math.Sin(Math.PI * n * xs / a) != 0)
                        {

                            // beta_x = (u_z/u)·(2πn/a)². It is added to pr, so g² = gamma² +
                            // beta_x. Example: a = 1, n = 1, u_z = u gives beta_x = 4π² ≈ 39.48.
                            double beta_x = 4 * (u_z / u) * Math.PI * Math.PI * n * n / a / a;
                            // This is the same hand-written principal root, taken of pr + beta_x +
                            // i·pim. For large n, beta_x dominates, g ≈ 2πn·sqrt(u_z/u)/a, and the
                            // term falls off like e^(−g(b−x)) away from x = b.
                            Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) * pom;
                            // Reading Fun.ExpC as e^z, (e^(g(x−b)) + e^(−g(x+b)))/(1 − e^(−2gb))
                            // equals cosh(gx)/sinh(gb). That is the n = 0 form, rewritten so that
                            // no exponent grows with n. The harmonic weight is
                            // −2·u_z·k/a·sinc·cos.
                            sum += - 2.0 * u_z * (k / a) * (Math.Sin(Math.PI * n * xs / a) / (Math.PI * n * xs / a)) * Math.Cos(2 * Math.PI * n * y / a) * (Fun.ExpC(g * (x - b)) + Fun.ExpC(-g * (x + b)))  / g / (1 - Fun.ExpC(-2 * g * b));
                        }
                    }
              
            }
            return sum;
        }

        /// <summary>
        /// This variant has material growing like (1 + x)^alfa. Each of the N terms is q·Fun.I +
        /// c·q·Fun.K evaluated at nu·(x+1)^mi, and the terms are combined over y exactly as in Az,
        /// with period in place of a. err_NH differentiates this method numerically.
        /// </summary>
        public Complex AzNH(double x, double y, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);
            int N = Convert.ToInt16(P[15]);

            // Fixing b = 1 shifts coordinates: x in [0, P[0]] becomes s = x + 1 in [1, a]. Every
            // Fun call receives nu·s^mi, so Math.Pow(b, ·) is always 1 here.
            double b = 1;
            double a = P[0] + b;
            // The meaning of P[1] changes here: in Az it is the y period named a, while here it is
            // period and a is derived from P[0].
            double period = P[1];
            double xs = P[2];

            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];
            double alfa, mi, m_eps;



            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            Complex k = k0 * (1 + p * ε / γ);

            // Unlike Az, pr and pim here lack the u_z factor, so g² = p(γ + pε) + beta_x. u_z
            // comes back in through sqrt(u_z) in nu.
            double pr = -sigma * γ - (w0 * w0 - sigma * sigma) * ε;
            double pim = -2 * sigma * w0 * ε + w0 * γ;
            Complex sum = new Complex(0, 0);

            // mi = alfa/2 + 1 and m_eps = (alfa+1)/(alfa+2) are passed to every Fun call. Example:
            // alfa = 0 gives mi = 1, m_eps = 0.5 and arguments nu·(x+1); alfa = 2 gives mi = 2 and
            // m_eps = 0.75.
            alfa = P[10];
            m_eps = (alfa + 1) / (alfa + 2);
            mi = 0.5 * alfa + 1;

            for (int m1 = 0; m1 < N; m1++)
            {
                // beta_x = (2π·m1/period)²/u. The divisor is u alone because pr carries no u_z
                // here. m1 = 0 gives beta_x = 0 and g² = p(γ + pε).
                double beta_x = 4.0 * Math.PI * Math.PI *  m1 * m1 / period / period / u;
                Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) * pom;
                Complex nu, q;
                Complex suma_In = new Complex(0, 0);
                    // With b = 1 this reduces to nu = g·sqrt(u_z)/mi, so nu² = u_z·g²/mi².
                    nu = g * Math.Sqrt(u_z) / Math.Pow(b, alfa) / (0.5 * alfa +1);
                // q1_k and qz_k are the arguments nu·s^mi at the two edges, s = 1 (x = 0) and s =
                // a (x = P[0]).
                Complex q1_k = nu * Math.Pow(b, mi);
                Complex qz_k = nu * Math.Pow(a, mi);

                // c is chosen so that Fun.dI(q1_k) + c·Fun.dK(q1_k) = 0. The mode's combination of
                // the two Fun.d* values therefore cancels at x = 0.
                Complex c = -(Fun.dI(m_eps, m_eps, q1_k, err, Ltd)) / Fun.dK(m_eps, m_eps, q1_k, err, Ltd);
                    // q sets the amplitude from the same combination at the outer edge. mi·qz_k/a
                    // is d(nu·s^mi)/ds at s = a, the chain-rule factor, and (a/b)^alfa equals
                    // a^alfa because b = 1. The result scales linearly with k.
                    q = -(u_z * Math.Pow(a / b, alfa)) * k / period / (mi * qz_k / a) / (Fun.dI(m_eps, m_eps, qz_k, err, Ltd) + c * Fun.dK(m_eps, m_eps, qz_k, err, Ltd));
                    // suma_In = c·q is the second coefficient, so each mode contributes q·Fun.I +
                    // c·q·Fun.K at the point.
                    suma_In = c * q;

                    // As in Az, m1 = 0 has weight 1 and later terms have weight 2 times
                    // sin(π·m1·xs/period)/(π·m1·xs/period) times cos(2π·m1·y/period).
                    if (m1 == 0)
                    {
                        //TE mode
                        sum += q * Fun.I(m_eps, m_eps, nu * Math.Pow(x + b, mi), err, Ltd) + suma_In * Fun.K(m_eps, m_eps, nu * Math.Pow(x + b, mi), err, Ltd);
                    }
                    else
                    {
                        sum += 2 * (q * Fun.I(m_eps, m_eps, nu * Math.Pow(x + b, mi), err, Ltd) + suma_In * Fun.K(m_eps, m_eps, nu * Math.Pow(x + b, mi), err, Ltd)) * (Math.Sin(Math.PI * m1 * xs / period) / (Math.PI * m1 * xs / period)) * Math.Cos(2 * Math.PI * m1 * y / period);
                    }
                
             
            }
            return sum; 
        }

        /// <summary>
        /// Takes the same steps as AzNH but uses Fun.Ig, Fun.Kg, Fun.dIg and Fun.dKg. Each Ig-type
        /// value is multiplied by an exponential and each Kg-type value is divided by it. The
        /// exponents are measured from q1_k, so at x = 0 exp_b = e^0 = 1.
        /// </summary>
        public Complex AzNH_great(double x, double y, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);
            int N = Convert.ToInt16(P[15]);

            double b = 1;
            double a = P[0] + b;
            double period = P[1];
            double xs = P[2];

            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];
            double alfa, mi, m_eps;



            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            Complex k = k0 * (1 + p * ε / γ);

            double pr = -sigma * γ - (w0 * w0 - sigma * sigma) * ε;
            double pim = -2 * sigma * w0 * ε + w0 * γ;
            Complex sum = new Complex(0, 0);

            alfa = P[10];
            m_eps = (alfa + 1) / (alfa + 2);
            mi = 0.5 * alfa + 1;

            for (int m1 = 0; m1 < N; m1++)
            {
                double beta_x = 4.0 * Math.PI * Math.PI * m1 * m1 / period / period / u;
                Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) * pom;
                Complex nu, q, exp_a, exp_b;
                Complex suma_In = new Complex(0, 0);



                nu = g * Math.Sqrt(u_z) / Math.Pow(b, alfa) / (0.5 * alfa + 1);
                Complex q1_k = nu * Math.Pow(b, mi);
                Complex qz_k = nu * Math.Pow(a, mi);

                // exp_a = e^(qz_k − q1_k) and exp_b = e^(nu·(b+x)^mi − q1_k). The edge values of
                // Ig-type terms are taken times exp_a and Kg-type terms over exp_a, in the same
                // pattern the field sum uses with exp_b.
                exp_a = Fun.ExpC(qz_k - q1_k);
                exp_b = Fun.ExpC(nu * Fun.PowC(b+x , mi) - q1_k);

                // c makes (Ig + dIg) + c·(−Kg + dKg) vanish at q1_k, where exp_b is 1. This is the
                // same cancellation at x = 0 that AzNH imposes with Fun.dI and Fun.dK.
                Complex c = (- (Fun.Ig(m_eps, m_eps, q1_k, err, Ltd) + Fun.dIg(m_eps, m_eps, q1_k, err, Ltd)) / (-Fun.Kg(m_eps, m_eps, q1_k, err, Ltd) + Fun.dKg(m_eps, m_eps, q1_k, err, Ltd)));
                // q uses AzNH's normalisation, with the edge combination at qz_k built from the
                // exp_a-weighted pairs.
                q = -(u_z * Math.Pow(a / b, alfa)) * k / period / (mi * qz_k / a) / ((Fun.Ig(m_eps, m_eps, qz_k, err, Ltd) + Fun.dIg(m_eps, m_eps, qz_k, err, Ltd)) * exp_a + c * (-Fun.Kg(m_eps, m_eps, qz_k, err, Ltd) + Fun.dKg(m_eps, m_eps, qz_k, err, Ltd)) / exp_a);
                suma_In = c * q;

                if (m1 == 0)
                {
                    //TE mode
                    sum = sum + q * Fun.Ig(m_eps, m_eps, nu * Math.Pow(b + x, mi), err, Ltd) * exp_b + suma_In * Fun.Kg(m_eps, m_eps, nu * Math.Pow(b + x, mi), err, Ltd) / exp_b;
                }
                else
                {
                    sum = sum + 2 * (q * Fun.Ig(m_eps, m_eps, nu * Math.Pow(b + x, mi), err, Ltd) * exp_b + suma_In * Fun.Kg(m_eps, m_eps, nu * Math.Pow(b + x, mi), err, Ltd) / exp_b ) * (Math.Sin(Math.PI * m1 * xs / period) / (Math.PI * m1 * xs / period)) * Math.Cos(2 * Math.PI * m1 * y / period);
                }


            }
            return sum;
        }

        /// <summary>
        /// Returns the pointwise residual d²Az/dx² − G·Az, where G is the gamma² computed below
        /// times 4π·1e-7·P[8]. Only the x second difference appears. ERROR_H averages the result
        /// over the rectangle.
        /// </summary>
        public Complex err_H(double x, double y, double[] P)
        {

            double pom = Math.Sqrt(1 / 2.0);

           
            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;


            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double sigma = P[9];

            double pr = -sigma * γ - (w0 * w0 - sigma * sigma) * ε;
            double pim = -2 * sigma * w0 * ε + w0 * γ;
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex ze = new Complex(0, 0);


            ze = -gamma*gamma* 4* Math.PI * 0.0000001 * P[8] *Az(x, y, P);



            // The step is 1e-7·x but at least 1e-6 in size. Example: x = 0.5 gives 5e-8, which is
            // raised to 1e-6; x = 20 gives 2e-6. For most points in a unit-size strip, d is
            // therefore 1e-6.
            double d = 0.0000001 * x;
            if (Math.Abs(d) < 0.000001)
                d = 0.000001;

            return ze+(Az(x + d, y, P) - 2 * Az(x, y, P) + Az(x - d, y, P))/d/d;
        }

        /// <summary>
        /// Returns the pointwise residual Az'' − (alfa/(1+x))·Az' − u·p(γ+pε)·(1+x)^alfa·Az for
        /// AzNH, using central differences. ERROR_NH averages it over the rectangle.
        /// </summary>
        public Complex err_NH(double x, double y, double[] P)
        {

            double pom = Math.Sqrt(1 / 2.0);

            double b = 1;


            double f = P[4];
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            // Here u reads P[8], the slot Az calls u_z.
            double u = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;

            double pr = -sigma * γ - (w0 * w0 - sigma * sigma) * ε;
            double pim = -2 * sigma * w0 * ε + w0 * γ;
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex ze = new Complex(0, 0);

            double alfa;
            alfa = P[10];
            Complex wel;

            // With b = 1, wel² = gamma²·u = u·p(γ + pε). Multiplied by (b+x)^alfa, this gives the
            // x-dependent coefficient of the residual.
            wel = gamma/Math.Sqrt(b/u);

            ze = -wel * wel * Math.Pow((b+x), alfa) * AzNH(x, y, P);
           
            // The step rule is the same as in err_H: 1e-7·x with a floor of 1e-6 in size.
            double d = 0.0000001 * x;
            if (Math.Abs(d) < 0.000001)
                d = 0.000001;

            return ze + (-(alfa / (b + x))) * (AzNH(x + 0.5 * d, y, P) - AzNH(x - 0.5 * d, y, P)) / d + (AzNH(x + d, y, P) - 2 * AzNH(x, y, P) + AzNH(x - d, y, P)) / d / d;
        }

        /// <summary>
        /// Averages err_H over the P[0] × P[1] rectangle with 40 x-cells. Example: P[0] = P[1]
        /// gives M = 41 y-cells and 40·41·10 = 16400 points, each needing four Az series.
        /// </summary>
        public Complex ERROR_H(double x, double y, double[] P)
        {
            return ( INTEGRAL_2D_rect(err_H, 40, P) /P[0] / P[1]);
        }

        /// <summary>
        /// Uses the same rectangle as ERROR_H. For AzNH this means x in [0, P[0]], so s = x + 1
        /// runs up to a, and y covers exactly one period P[1].
        /// </summary>
        public Complex ERROR_NH(double x, double y, double[] P)
        {
            return (INTEGRAL_2D_rect(err_NH, 40, P) / P[0] / P[1]);
        }

        public Complex Ez(double x, double y, double[] P)
        {
            double f = P[4];
            double sigma = P[9];
            if (f == 0)
                f = fmin;


            double w0 = 2 * Math.PI * f;

            Complex p = new Complex(-sigma, w0);
            Complex ze = new Complex(0, 0);

            // Ez = −p·Az, with p = −sigma + iω taken from the same P[4] and P[9] that Az reads.
            ze = -p*Az(x, y, P);


            return ze;
        }

        public Complex jz(double x, double y, double[] P)
        {
            double f = P[4];
            double γ = P[6];
            double sigma = P[9];
            if (f == 0)
                f = fmin;


            double w0 = 2 * Math.PI * f;

            Complex p = new Complex(-sigma, w0);
            Complex ze = new Complex(0, 0);

            // jz = γ*E. P[6], read as γ, is therefore the factor from field to current
            // density, and dP uses the same factor for γ*|E|^2.
            ze = -γ * p * Az(x, y, P);


            return ze;
        }

        /// <summary>
        /// Returns γ·|E|² as a Complex with zero imaginary part. Rl_Vol_Integr integrates it over
        /// the strip.
        /// </summary>
        public Complex dP(double x, double y, double[] P)
        {

            double f = P[4];
            double γ = P[6];
            double sigma = P[9];
            double e_mag;


            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);

            // E is computed inline as −p·Az, which repeats Ez's formula.
            Complex E = -p * Az(x, y, P);
            e_mag = E.Magnitude;

            return γ * e_mag * e_mag;
        }

        /// <summary>
        /// Each term equals ∂/∂y of the matching Az harmonic: −(2πn/a)·sin from differentiating the
        /// cosine, times Az's negative coefficient. The sum starts at n = 1 because the n = 0 term
        /// has no y dependence. Hx is zero at y = 0 and at y = ±a/2.
        /// </summary>
        public Complex Hx(double x, double y, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);
            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double a = P[1];
            double xs = P[2];

           
            

            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            Complex k = k0 * (1 + p * ε / γ);
            double pr = (-sigma * γ - (w0 * w0 - sigma * sigma) * ε) * u_z;
            double pim = (-2 * sigma * w0 * ε + w0 * γ) * u_z;

            Complex su = new Complex(0, 0);

            // This loop has no exact-zero sine test, unlike Az. The sinc weight is what removes
            // terms with sin(πn·xs/a) = 0.
            for (int n = 1; n < N; n++)
            {
                double beta_x = 4 * (u_z / u) * Math.PI * Math.PI * n * n / a / a;
                Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) * pom;
                su += 2.0 * u_z * (k / a) * 2.0 * Math.PI * n / a * (Math.Sin(Math.PI * n * xs / a) / (Math.PI * n * xs / a)) * Math.Sin(2*Math.PI * n * y / a) * (Fun.ExpC(g * (x - b)) + Fun.ExpC(-g * (x + b))) / g / (1 - Fun.ExpC(-2 * g * b));
            }
            return su;
        }

        /// <summary>
        /// Term by term, Hy = −(1/u_z)·∂Az/∂x: the n = 0 term is (k/a)·sinh(γx)/sinh(γb), and the
        /// harmonics use the difference of the two exponentials. At x = b each harmonic factor
        /// equals 1, so Hy(b,y) = (k/a)(1 + 2Σ sinc·cos(2πny/a)). Over one period this integrates
        /// to k, and as N grows it approaches k/xs for |y| &lt; xs/2 and 0 elsewhere.
        /// </summary>
        public Complex Hy(double x, double y, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);
           
            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double a = P[1];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            Complex k = k0 * (1 + p * ε / γ);
            double pr = -sigma * γ * u_z - (w0 * w0 - sigma * sigma) * ε * u_z;
            double pim = -2 * sigma * w0 * ε * u_z + w0 * γ * u_z;
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex su = new Complex(0, 0);

            su = (k / a) * Fun.SinhC(gamma * x) / Fun.SinhC(gamma * b);
            for (int n = 1; n < N; n++)
            {
                

                double beta_x = 4 * (u_z / u) * Math.PI * Math.PI * n * n / a / a;
                Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) *pom;
                // Reading Fun.ExpC as e^z, (e^(g(x−b)) − e^(−g(x+b)))/(1 − e^(−2gb)) =
                // sinh(gx)/sinh(gb), which is the n = 0 form again. It is 0 at x = 0 and 1 at x =
                // b.
                su += 2.0 * k / a * (Math.Sin(Math.PI * n * xs / a) / (Math.PI * n * xs / a)) * Math.Cos(2*Math.PI * n * y / a) * (Fun.ExpC(g * (x - b)) - Fun.ExpC(-g * (x + b))) / (1 - Fun.ExpC(-2 * g * b));

            }
            return su;
        }

        /// <summary>
        /// Electric energy density ε·|Ez|², returned as a real value in a Complex. Zl_Poynting
        /// integrates it over the strip.
        /// </summary>
        public Complex ee(double x, double y, double[] P)
        {
            
            double ε = Form1.Dane.ε0 * P[5];
            Complex Ef = new Complex(0, 0);

            Ef = Ez(x, y, P);
            double e_mag = Ef.Magnitude;
            return ε * e_mag * e_mag;
        }

        /// <summary>
        /// Weights |Hx|² with P[7] and |Hy|² with P[8], the same pairing Az uses for u (the
        /// y-wavenumber term) and u_z.
        /// </summary>
        public Complex em(double x, double y, double[] P)
        {
            double mi = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double Hxm, Hym;
            Complex HX, HY;
            HX = Hx(x, y, P);
            HY = Hy(x, y, P);
            Hxm = HX.Magnitude;
            Hym = HY.Magnitude;

            return mi * Hxm * Hxm + u_z * Hym* Hym;
        }

        /// <summary>
        /// Disc version of Hy: the n = 0 term has weight 1/2 and harmonic n has weight
        /// sin(n·xs)/(n·xs)·cos(n·fi), with radial factor Fun.dI(0, um, gamma·r)/Fun.dI(0, um,
        /// gamma·b), which is 1 at r = b. At r = b, the integral of Hfi·b over fi from 0 to 2π is
        /// k, because only the 1/2 term survives: (k/(πb))·(1/2)·2π·b.
        /// </summary>
        public Complex Hfi_circ(double r, double fi, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);

            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            Complex k = k0 * (1 + p * ε / γ);
            double pr = -sigma * γ * u_z - (w0 * w0 - sigma * sigma) * ε * u_z;
            double pim = -2 * sigma * w0 * ε * u_z + w0 * γ * u_z;
            // Same gamma as in the rectangular methods: u_z·p(γ + pε) passed through the
            // hand-written principal root.
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex su = new Complex(0, 0);

            su = Fun.dI(0, 0, gamma * r, 0.0000001, 15) / Fun.dI(0, 0, gamma * b, 0.0000001, 15) / 2.0 ;

            for (int n = 1; n < N; n++)
            {


                // um = sqrt(u_z/u)·n is passed as the second argument of Fun.dI. The n = 0 term
                // passes 0 there.
                double um = Math.Sqrt(u_z / u) * n;

                // xs appears here without a/π scaling, so it is an angle in radians, and
                // sin(n·xs)/(n·xs) is the weight for a source spread over |fi| < xs.
                su += Math.Sin(n * xs) / n / xs * Math.Cos(n * fi) * (Fun.dI(0, um, gamma * r, 0.0000001, 15) / Fun.dI(0, um, gamma * b, 0.0000001, 15));
            }
            return su*k/Math.PI/b ;
        }

        /// <summary>
        /// The factor r is the polar Jacobian, so INTEGRAL_2D_circ, which has no r of its own,
        /// yields an area integral.
        /// </summary>
        public Complex r_Hfi_circ(double r, double fi, double[] P)
        {
            return r * Hfi_circ(r, fi, P);
        }

        /// <summary>
        /// Each term is the fi-derivative of Hfi_circ's cos(n·fi), −n·sin(n·fi), with Fun.I in
        /// place of Fun.dI in the numerator. The sum is divided by r and gamma at the end. There is
        /// no n = 0 term because that term does not depend on fi.
        /// </summary>
        public Complex Hr_circ(double r, double fi, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);

            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex p = new Complex(-sigma, w0);
            Complex k0 = P[3];
            Complex k = k0 * (1 + p * ε / γ);
            double pr = -sigma * γ * u_z - (w0 * w0 - sigma * sigma) * ε * u_z;
            double pim = -2 * sigma * w0 * ε * u_z + w0 * γ * u_z;
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex su = new Complex(0, 0);

            for (int n = 1; n < N; n++)
            {


                double um = Math.Sqrt(u_z / u) * n;

                su += - Math.Sin(n * xs) / n / xs * n *Math.Sin(n * fi) * (Fun.I(0, um, gamma * r, 0.0000001, 15) / Fun.dI(0, um, gamma * b, 0.0000001, 15));
            }
            // The division by r requires r ≠ 0. INTEGRAL_2D_circ never samples r = 0 because its
            // Gauss nodes lie strictly inside each radial cell.
            return su * k / Math.PI / b / r/gamma;
        }

        /// <summary>
        /// Same angular series as Hfi_circ, but with Fun.I(·, gamma·r) in the numerator, times
        /// gamma, and scaled by k0 = P[3] directly rather than by k.
        /// </summary>
        public Complex jz_circ(double r, double fi, double[] P)
        {
            double pom = Math.Sqrt(1 / 2.0);

            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex k0 = P[3];
            double pr = -sigma * γ * u_z - (w0 * w0 - sigma * sigma) * ε * u_z;
            double pim = -2 * sigma * w0 * ε * u_z + w0 * γ * u_z;
            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex su = new Complex(0, 0);

            // The n = 0 term keeps weight 1/2 against weight 1 for each harmonic, the
            // constant-term convention of a cosine series over 2π.
            su = Fun.I(0, 0, gamma * r, 0.0000001, 15) / Fun.dI(0, 0, gamma * b, 0.0000001, 15)/2.0;

            for (int n = 1; n < N; n++)
            {


                double um = Math.Sqrt(u_z / u) * n;

                su += Math.Sin(n * xs) / n / xs * Math.Cos(n * fi)*(Fun.I(0, um, gamma * r, 0.0000001, 15) / Fun.dI(0, um, gamma * b, 0.0000001, 15));
            }
            return  gamma*su* k0 / Math.PI / b;
        }

        /// <summary>
        /// The factor r is the polar Jacobian, for use with INTEGRAL_2D_circ.
        /// </summary>
        public Complex r_jz_circ(double r, double fi, double[] P)
        {
            return r*jz_circ(r, fi, P);
        }

        /// <summary>
        /// The current density is squared and divided by γ, and since jz = γ*E this equals
        /// γ*|E|^2, the Joule density. It is multiplied by r for the polar Jacobian.
        /// </summary>
        public Complex r_dP_circ(double r, double fi, double[] P)
        {

            double γ = P[6];
            double j_mag;

            Complex J = jz_circ(r, fi, P);
            j_mag = J.Magnitude;

            // Returns a real value in a Complex. Rl_Vol_Integr_circ integrates it.
            return r*j_mag * j_mag/γ;
        }

        /// <summary>
        /// The circular field E = jz/γ gives the electric energy density, times r for the polar
        /// Jacobian.
        /// </summary>
        public Complex r_ee_circ(double r, double fi, double[] P)
        {

            double ε = Form1.Dane.ε0 * P[5];
            
            Complex Ef = new Complex(0, 0);

            Ef = jz_circ(r, fi, P) / P[6];
            double e_mag = Ef.Magnitude;
            return r*ε * e_mag * e_mag;
        }

        /// <summary>
        /// Weights the radial component with P[7] and the angular one with P[8], times r for the
        /// polar Jacobian, matching em's pairing of Hx with P[7] and Hy with P[8].
        /// </summary>
        public Complex r_em_circ(double r, double fi, double[] P)
        {
            double mi = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double Hxm, Hym;
            Complex HX, HY;
            HX = Hr_circ(r, fi, P);
            HY = Hfi_circ(r, fi, P);
            Hxm = HX.Magnitude;
            Hym = HY.Magnitude;

            return r*(mi * Hxm * Hxm + u_z * Hym * Hym);

        }

        /// <summary>
        /// Iv picks which slot the integration variable y overwrites: 9 sets sigma and 4 sets the
        /// frequency, and any other value leaves P alone. The write persists in the caller's array,
        /// so later calls with the same P see the new value.
        /// </summary>
        public Complex Zl_Poynting(double Iv, double y, double[] P) //y-zmienna całkowania
        {
            if (Iv == 9)
                P[9] = y; //Ro

            if (Iv == 4)
                P[4] = y; //f

            double pom = Math.Sqrt(1 / 2.0);
            // N, geometry and material are read after the optional write, so a swept P[4] or P[9]
            // is the value every later line uses.
            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double a = P[1];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex sum = new Complex(0, 0);

            double pr = (-sigma * γ - (w0 * w0 - sigma * sigma) * ε) * u_z;
            double pim = (-2 * sigma * w0 * ε + w0 * γ) * u_z;

            Complex p = new Complex(-sigma, w0);

            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;

            // Reading Fun.ExpC as e^z, (1 + e^(−2γb))/(1 − e^(−2γb)) = coth(γb), so the TE term is
            // p·u_z·coth(γb)/(a·γ).
            sum = p * u_z * (1 + Fun.ExpC(-2 * gamma * b)) / 1.0 / (1 - Fun.ExpC(-2 * gamma * b)) / a / gamma; // TE10

            for (int n = 1; n < N; n++)
            {
                double cx = Math.PI * n * xs / a;
                // Same exact-zero sine test as in Az, so harmonics with no weight are skipped.
                if (Math.Sin(cx) != 0)
                {

                    double beta_x = 4 * (u_z / u) * Math.PI * Math.PI * n * n / a / a;
                    Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) * pom;
                    // 2·(sin cx/cx)² is the square of Az's sinc weight, with the doubled-harmonic
                    // factor 2, applied to each harmonic's coth(g·b)/g.
                    sum += 2 * p * (u_z * (1 + Fun.ExpC(-2 * g * b)) / (1 - Fun.ExpC(-2 * g * b)) / a / g) * (Math.Sin(cx) * Math.Sin(cx) / cx / cx);
                }
            }

            Complex koncowka = new Complex(0, 0);
            Complex row = new Complex(0, 0);
            row = 1 + p * ε / γ;
            // The series is scaled by |1 + p*ε/γ|^2, the squared magnitude of the same factor
            // used to build k.
            koncowka = row.Magnitude * row.Magnitude * sum;

            // The volume corrections apply only when p has a real part, that is when sigma is not
            // 0. The electric-energy term is added only when |p*ε/γ| > 0.001, so it is skipped
            // where that ratio is negligible.
            if (p.Real != 0)
            {
                // p.Real = −sigma, so subtracting p.Real·∫em adds sigma·∫em. Example: sigma = 2
                // adds 2·∫em/P[3]². The division by P[3]² removes the amplitude, because k ∝ P[3]
                // makes the field energies scale with P[3]².
                koncowka -= p.Real * INTEGRAL_2D_rect(em, 20, P) / P[3] / P[3];
                if ((p * ε / γ).Magnitude > 0.001)
                    koncowka -= p.Real * INTEGRAL_2D_rect(ee, 20, P) / P[3] / P[3];
            }
            return koncowka;
        }

        /// <summary>
        /// Applies the same Iv sweep rule as Zl_Poynting, then integrates γ|E|² over the strip with
        /// 20 x-cells. Dividing by P[3]² makes the result independent of the amplitude, since E
        /// scales with P[3] through k.
        /// </summary>
        public Complex Rl_Vol_Integr(double Iv, double y, double[] P)
        {
            if (Iv == 9)
                P[9] = y;

            if (Iv == 4)
                P[4] = y;

            return INTEGRAL_2D_rect(dP, 20, P) / P[3] / P[3];

        }

        /// <summary>
        /// Repeats the series part of Zl_Poynting, with the frequency taken from the argument f
        /// instead of P[4]. P is left unchanged, and there is no |1 + pε/γ|² scaling and no volume
        /// term, so the result is the raw sum.
        /// </summary>
        public Complex Zl_Poynting_f(double x, double f, double[] P) //f-argument
        {
            
            double pom = Math.Sqrt(1 / 2.0);
            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double a = P[1];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;

            double pr = -sigma * γ * u_z - (w0 * w0 - sigma * sigma) * ε * u_z;
            double pim = -2 * sigma * w0 * ε * u_z + w0 * γ * u_z;

            Complex p = new Complex(-sigma, w0);

            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;
            Complex sum = p * u_z * (1 + Fun.ExpC(-2 * gamma * b)) / 1.0 / (1 - Fun.ExpC(-2 * gamma * b)) / a / gamma; // TE10


            for (int n = 1; n < N; n++)
            {
                // Unlike Zl_Poynting, there is no exact-zero sine test before adding each
                // harmonic.
                double cx = Math.PI * n * xs / a;
                double beta_x = 4 * (u_z / u) * Math.PI * Math.PI * n * n / a / a;
                Complex g = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) + (pr + beta_x)), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + (pr + beta_x) * (pr + beta_x)) - (pr + beta_x))) * pom;
                sum += 2 * p * (u_z * (1 + Fun.ExpC(-2 * g * b)) / (1 - Fun.ExpC(-2 * g * b)) / a / g) * (Math.Sin(cx) * Math.Sin(cx) / cx / cx);
            }

            return sum;
        }

        /// <summary>
        /// Zl_Poynting_f_0 is the TE term alone, gamma*coth(gamma*b)/(a*γ). This is the low-order
        /// reference for Ll0.
        /// </summary>
        public Complex Zl_Poynting_f_0(double x, double f, double[] P) //f-argument
        {

            double pom = Math.Sqrt(1 / 2.0);
            double b = P[0];
            double a = P[1];
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;

            double pr = (-sigma * γ - (w0 * w0 - sigma * sigma) * ε) * u_z;
            double pim = (-2 * sigma * w0 * ε + w0 * γ) * u_z;

            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;

            return gamma * (1 + Fun.ExpC(-2 * gamma * b)) / (1 - Fun.ExpC(-2 * gamma * b)) / a / γ;
        }



        public Complex Xl(double x, double f, double[] P)
        {
            if (f == 0)
                f = fmin;

            // The imaginary part is returned as a Complex with zero imaginary component.
            return Zl_Poynting_f(x, f, P).Imaginary;
        }

        public Complex Ll(double x, double f, double[] P)
        {
            if (f == 0)
                f = fmin;

            // Divides the imaginary part by ω = 2πf. Example: Im = 6.2832 at f = 1 gives 1. A zero
            // f becomes fmin first, so the division is finite.
            return Zl_Poynting_f(x, f, P).Imaginary / 2.0/ Math.PI/f;
        }

        public Complex Ll0(double x, double f, double[] P)
        {
            if (f == 0)
                f = fmin;

            // Same conversion as Ll, applied to the single TE term of Zl_Poynting_f_0, which makes
            // the two directly comparable at one frequency.
            return Zl_Poynting_f_0(x, f, P).Imaginary / 2.0 / Math.PI / f;
        }

        /// <summary>
        /// Disc version of Zl_Poynting, with the same Iv sweep rule and the same persistence of
        /// writes to P. Each mode's value is the ratio Fun.I/Fun.dI at gamma·b, and harmonic n is
        /// weighted 2·(sin(n·xs)/(n·xs))².
        /// </summary>
        public Complex Zl_circ(double Iv, double y, double[] P)
        {
            if (Iv == 9)
                P[9] = y; //Ro

            if (Iv == 4)
                P[4] = y; //f

            double pom = Math.Sqrt(1 / 2.0);
            int N = Convert.ToInt16(P[15]);

            double b = P[0];
            double xs = P[2];




            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double u = Form1.Dane.µ0 * P[7];
            double u_z = Form1.Dane.µ0 * P[8];
            double sigma = P[9];

            double f = P[4];
            if (f == 0)
                f = fmin;

            double w0 = 2 * Math.PI * f;
            Complex sum = new Complex(0, 0);

            double pr = (-sigma * γ - (w0 * w0 - sigma * sigma) * ε) * u_z;
            double pim = (-2 * sigma * w0 * ε + w0 * γ) * u_z;

            Complex p = new Complex(-sigma, w0);

            Complex gamma = new Complex(Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) + pr), (pim < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(pim * pim + pr * pr) - pr)) * pom;


            // Fun.I and Fun.dI are called with tolerance 0.0000001 and limit 15, the same literals
            // the disc field methods use. That keeps this sum consistent with Hfi_circ and
            // jz_circ.
            Complex In = Fun.I(0, 0, gamma * b, 0.0000001, 15) / Fun.dI(0, 0, gamma * b, 0.0000001, 15);
            sum = In; // TE10

            for (int n = 1; n < N; n++)
            {
                double um = Math.Sqrt(u_z / u) * n;
                In = Fun.I(0, um, gamma * b, 0.0000001, 15) / Fun.dI(0, um, gamma * b, 0.0000001, 15);

                // sin²(n·xs)/(n²·xs²) is the square of the angular weight used in Hfi_circ and
                // jz_circ, doubled as in the rectangular series.
                sum += 2 * In * Math.Sin(n * xs) * Math.Sin(n * xs) / n / n / xs / xs;
            }

            Complex koncowka = new Complex(0, 0);
            Complex row = 1 + p * ε / γ;
            // The 0.5*p*u_z/(gamma*pi*b) factor, gamma/(γ + p*ε), matches the TE normalisation
            // of Hfi_circ and jz_circ, displacement current included as in Zl_Poynting.
            koncowka = row.Magnitude * row.Magnitude * (0.5 * sum * p * u_z / gamma / Math.PI / b);

            if (p.Real != 0)
            {
                // The magnetic term uses 7 radial cells and the electric one uses 70. Both go
                // through INTEGRAL_2D_circ's fixed 10 angular cells, with r already included by
                // the r_ integrands.
                koncowka -= p.Real * INTEGRAL_2D_circ(r_em_circ, 7, P) / P[3] / P[3];
                if((p*ε/γ).Magnitude>0.001)
                    koncowka -= p.Real * INTEGRAL_2D_circ(r_ee_circ, 70, P) / P[3] / P[3];
            }
            return koncowka;
        }
        /// <summary>
        /// Same sweep rule as Zl_circ, then integrates the r-weighted Joule density with 15 radial
        /// cells, divided by P[3]² to remove the amplitude.
        /// </summary>
        public Complex Rl_Vol_Integr_circ(double Iv, double y, double[] P)
        {
            if (Iv == 9)
                P[9] = y;

            if (Iv == 4)
                P[4] = y;

            return INTEGRAL_2D_circ(r_dP_circ, 15, P) / P[3] / P[3];
        }

        /////////////////////////
        /// Całkowanie Poynting'a i Joule'a 
        public static Complex stat_INTEGRAL_1D_old(int Meth, typAnalyticalSolution F, double x, double yB, double yE, double[] P)
        {
            // Adaptive version of INTEGRAL_1D over [yB, yE]. It halves every panel on each pass
            // and stops once two passes agree to 1e-15, both relatively and absolutely, or after
            // the 512-panel pass. Starting from 1 panel that is at most 10 passes: 1, 2, 4, …,
            // 512.
            int il_podprzedz = 1;
            double x_p, y_p, h;
            Complex Int_1 = new Complex(0, 0);
            Complex Int = new Complex(0, 0);
            Complex Int_old = new Complex(0, 0);
            bool potrzeba_iteracji = false;
            bool changed;

            do
            {
                Int_old = Int;
                // Int is reset on each pass because every pass recomputes the whole range with the
                // new panel count. Only Int_old carries over for comparison.
                Int = 0;
                h = (yE - yB) / il_podprzedz;

                for (int i = 0; i < il_podprzedz; i++)
                {
                    x_p = yB + i * h;
                    y_p = x_p + h;
                    Int_1 = 0;

                    double wezel;
                    double sr = (x_p + y_p) / 2;
                    double pol = (y_p - x_p) / 2;

                    if (Meth == 0)
                    {
                        {//8-puntowa Gauss-Legendre
                            double[] wezly;
                            double[] y8;
                            // These are the standard 8-point Gauss–Legendre nodes and weights on
                            // [−1, 1], given to 8 digits. The weights sum to 2.
                            wezly = new[] { -0.96028986, -0.79666648, -0.52553242, -0.18343464, 0.18343464, 0.52553242, 0.79666648, 0.96028986 };
                            y8 = new[] { 0.10122854, 0.22238104, 0.31370664, 0.36268378, 0.36268378, 0.31370664, 0.22238104, 0.10122854 };
                            for (int j = 0; j < 8; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += y8[j] * F(x, wezel, P);
                            };
                        };
                    };

                    if (Meth == 1)
                    {
                        {//10-punitowa 
                            double[] wezly;
                            double[] y10;


                            wezly = new[] { -0.973906528517172, -0.865063366688985,-0.679409568299024,-0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247 ,0.679409568299024 ,0.865063366688985 ,0.973906528517172 };

                            y10 = new[] { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753, 0.295524224714753, 0.269266719309996, 0.219086362515982, 0.149451349150581, 0.066671344308688 };
                            for (int j = 0; j < 10; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += y10[j] * F(x, wezel, P);
                            };
                        };

                    };

                    if (Meth == 2)
                    {
                        {
                            //15-punktowa 
                            double[] wezly;
                            double[] y15;
                            wezly = new[] { -0.987992518020485, -0.937273392400706 ,-0.848206583410427, -0.72441773136017, -0.570972172608539, -0.394151347077563, -0.201194093997435, 0, 0.201194093997435 ,0.394151347077563 ,0.570972172608539 ,0.72441773136017 ,0.848206583410427 ,0.937273392400706 ,0.987992518020485 };
                            y15 = new[] { 0.030753241996117, 0.070366047488108, 0.107159220467172, 0.139570677926154, 0.166269205816994, 0.186161000115562, 0.198431485327111, 0.202578241915561, 0.198431485327111, 0.186161000115562, 0.166269205816994, 0.139570677926154, 0.107159220467172, 0.070366047488108, 0.030753241996117 };
                            for (int j = 0; j < 15; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += y15[j] * F(x, wezel, P);
                            };
                        };

                    };

                    if (Meth == 3)
                    {
                        {
                            //6-punktowa 
                            double[] wezly;
                            // This rule has six equal weights of 1/3, whose total 6·(1/3) = 2
                            // matches the length of [−1, 1], so constants integrate exactly.
                            wezly = new[] { -0.866247, -0.422519, -0.266635, 0.266635, 0.422519, 0.866247 };
                            for (int j = 0; j < 6; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += (1.0 / 3.0) * F(x, wezel, P);
                            };
                        };

                    };

                    if (Meth == 4)
                    {
                        {
                            //7-punktowa 
                            double[] wezly;
                            // This rule has seven equal weights of 0.2857… = 2/7, for a total of
                            // 2.
                            wezly = new[] { -0.883862, -0.529657, -0.323912, 0, 0.323912, 0.529657, 0.883862 };
                            for (int j = 0; j < 7; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += 0.2857142857142857142857142857143 * F(x, wezel, P);
                            };
                        };

                    };


                    // The interval sum accumulates the sums of the panels. Any Meth outside 0–4
                    // adds nothing, so the result is zero.
                    Int += Int_1 * pol;

                };//Endfor dla przedziałów podprzedziału
                il_podprzedz = il_podprzedz * 2;

                // On the first pass Int_old is 0, so the relative test is skipped and only the
                // absolute change can force a second pass.
                if (Int_old == 0)
                {
                    potrzeba_iteracji = false;
                }
                else
                {
                    // The relative test is |Int/Int_old − 1| > 1e-15. Near double-precision
                    // round-off it seldom passes, so runs usually end at the 512-panel cap.
                    potrzeba_iteracji = Complex.Abs(Int / Int_old - 1) > 1.0E-15;


                };
                // The absolute test checks the real and imaginary parts separately. A pass with an
                // unchanged result stops the loop only if the relative test also passed.
                changed = Math.Abs(Int.Real-Int_old.Real) > 1.0E-15 || Math.Abs(Int.Imaginary-Int_old.Imaginary) > 1.0E-15;
                
            } while ((changed||potrzeba_iteracji) && il_podprzedz <= 512);

            return Int;



        }

        /// <summary>
        /// Same adaptive loop and rules as stat_INTEGRAL_1D_old, but the range is given as a start
        /// y0 and a signed length Δy. A negative Δy runs the panels backwards and returns the
        /// negated integral.
        /// </summary>
        public static Complex stat_INTEGRAL_11D(int Meth, typAnalyticalSolution F, double x, double y0, double Δy, double[] P)
        {
            int il_podprzedz = 1;
            double x_p, y_p, h;
            Complex Int_1 = new Complex(0, 0);
            Complex Int = new Complex(0, 0);
            Complex Int_old = new Complex(0, 0);
            bool potrzeba_iteracji = false;
            bool changed;

            do
            {
                Int_old = Int;
                Int = 0;
                h = Δy / il_podprzedz;

                for (int i = 0; i < il_podprzedz; i++)
                {
                    x_p = y0 + i * h;
                    y_p = x_p + h;
                    Int_1 = 0;

                    double wezel;
                    double sr = (x_p + y_p) / 2;
                    double pol = (y_p - x_p) / 2;

                    if (Meth == 0)
                    {
                        {//8-puntowa Gauss-Legendre
                            double[] wezly;
                            double[] y8;
                            wezly = new[] { -0.96028986, -0.79666648, -0.52553242, -0.18343464, 0.18343464, 0.52553242, 0.79666648, 0.96028986 };
                            y8 = new[] { 0.10122854, 0.22238104, 0.31370664, 0.36268378, 0.36268378, 0.31370664, 0.22238104, 0.10122854 };
                            for (int j = 0; j < 8; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += y8[j] * F(x, wezel, P);
                            };
                        };
                    };

                    if (Meth == 1)
                    {
                        {//10-punitowa 
                            double[] wezly;
                            double[] y10;


                            wezly = new[] { -0.973906528517172, -0.865063366688985, -0.679409568299024, -0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247, 0.679409568299024, 0.865063366688985, 0.973906528517172 };

                            y10 = new[] { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753, 0.295524224714753, 0.269266719309996, 0.219086362515982, 0.149451349150581, 0.066671344308688 };
                            for (int j = 0; j < 10; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += y10[j] * F(x, wezel, P);
                            };
                        };

                    };

                    if (Meth == 2)
                    {
                        {
                            //15-punktowa 
                            double[] wezly;
                            double[] y15;
                            wezly = new[] { -0.987992518020485, -0.937273392400706, -0.848206583410427, -0.72441773136017, -0.570972172608539, -0.394151347077563, -0.201194093997435, 0, 0.201194093997435, 0.394151347077563, 0.570972172608539, 0.72441773136017, 0.848206583410427, 0.937273392400706, 0.987992518020485 };
                            y15 = new[] { 0.030753241996117, 0.070366047488108, 0.107159220467172, 0.139570677926154, 0.166269205816994, 0.186161000115562, 0.198431485327111, 0.202578241915561, 0.198431485327111, 0.186161000115562, 0.166269205816994, 0.139570677926154, 0.107159220467172, 0.070366047488108, 0.030753241996117 };
                            for (int j = 0; j < 15; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += y15[j] * F(x, wezel, P);
                            };
                        };

                    };

                    if (Meth == 3)
                    {
                        {
                            //6-punktowa 
                            double[] wezly;
                            wezly = new[] { -0.866247, -0.422519, -0.266635, 0.266635, 0.422519, 0.866247 };
                            for (int j = 0; j < 6; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += (1.0 / 3.0) * F(x, wezel, P);
                            };
                        };

                    };

                    if (Meth == 4)
                    {
                        {
                            //7-punktowa 
                            double[] wezly;
                            wezly = new[] { -0.883862, -0.529657, -0.323912, 0, 0.323912, 0.529657, 0.883862 };
                            for (int j = 0; j < 7; j++)
                            {
                                wezel = sr + wezly[j] * pol;
                                Int_1 += 0.2857142857142857142857142857143 * F(x, wezel, P);
                            };
                        };

                    };


                    Int += Int_1 * pol;

                };//Endfor dla przedziałów podprzedziału
                il_podprzedz = il_podprzedz * 2;

                if (Int_old == 0)
                {
                    potrzeba_iteracji = false;
                }
                else
                {
                    potrzeba_iteracji = Complex.Abs(Int / Int_old - 1) > 1.0E-15;


                };
                changed = Math.Abs(Int.Real - Int_old.Real) > 1.0E-15 || Math.Abs(Int.Imaginary - Int_old.Imaginary) > 1.0E-15;

            } while ((changed || potrzeba_iteracji) && il_podprzedz <= 512);

            return Int;



        }


        // Evaluate ∫_yB^yE F(x, y) dy (seria Gaussa-Legendre)
        public Complex INTEGRAL_1D(int Meth, typAnalyticalSolution F, double x, double yB, double yE, double[] P)
        {
            // Applies one rule over [yB, yE] as a single panel, with no subdivision or error
            // check. Example: F ≡ 1 on [0, 2] with Meth 0 gives 2·1 = 2. A Meth outside 0–4
            // returns zero.
            Complex E_1 = new Complex(0, 0);

            double wezel;
            double sr = (yB + yE) / 2;
            double pol = (yE - yB) / 2;

            if (Meth == 0)//8-puntowa Gauss-Legendre
            {
                double[] wezly = new[] { -0.96028986, -0.79666648, -0.52553242, -0.18343464, 0.18343464, 0.52553242, 0.79666648, 0.96028986 };
                double[] y8 = new[] { 0.10122854, 0.22238104, 0.31370664, 0.36268378, 0.36268378, 0.31370664, 0.22238104, 0.10122854 };
                for (int j = 0; j < 8; j++)
                {
                    wezel = sr + wezly[j] * pol;
                    E_1 += y8[j] * F(x, wezel, P);
                }
            }

            if (Meth == 1)      //10-punitowa 
            {
                double[] wezly = new[] { -0.973906528517172, -0.865063366688985,-0.679409568299024,-0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247 ,0.679409568299024 ,0.865063366688985 ,0.973906528517172 };
                double[] y10 = new[] { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753, 0.295524224714753, 0.269266719309996, 0.219086362515982, 0.149451349150581, 0.066671344308688 };
                for (int j = 0; j < 10; j++)
                {
                    wezel = sr + wezly[j] * pol;
                    E_1 += y10[j] * F(x, wezel, P);
                }
            }

            if (Meth == 2)          //15-punktowa 
            {
                double[] wezly = new[] { -0.987992518020485, -0.937273392400706 ,-0.848206583410427, -0.72441773136017, -0.570972172608539, -0.394151347077563, -0.201194093997435, 0, 0.201194093997435 ,0.394151347077563 ,0.570972172608539 ,0.72441773136017 ,0.848206583410427 ,0.937273392400706 ,0.987992518020485 };
                double[] y15 = new[] { 0.030753241996117, 0.070366047488108, 0.107159220467172, 0.139570677926154, 0.166269205816994, 0.186161000115562, 0.198431485327111, 0.202578241915561, 0.198431485327111, 0.186161000115562, 0.166269205816994, 0.139570677926154, 0.107159220467172, 0.070366047488108, 0.030753241996117 };
                for (int j = 0; j < 15; j++)
                {
                    wezel = sr + wezly[j] * pol;
                    E_1 += y15[j] * F(x, wezel, P);
                }
            }

            if (Meth == 3)          //6-punktowa 
            {
                double[] wezly = new[] { -0.866247, -0.422519, -0.266635, 0.266635, 0.422519, 0.866247 };
                for (int j = 0; j < 6; j++)
                {
                    wezel = sr + wezly[j] * pol;
                    E_1 += (1.0 / 3.0) * F(x, wezel, P);
                }
            }

            if (Meth == 4)          //7-punktowa 
            {
                double[] wezly = new[] { -0.883862, -0.529657, -0.323912, 0, 0.323912, 0.529657, 0.883862 };
                for (int j = 0; j < 7; j++)
                {
                    wezel = sr + wezly[j] * pol;
                    E_1 += 0.2857142857142857142857142857143 * F(x, wezel, P);
                }
            }
            return E_1 * pol;
        }
        
        /// <summary>
        /// Adaptive real-valued integral of F(P, t, x, z) over z in [x1, x2]. The starting panel
        /// count is read from P[9] and doubles each pass. The loop stops when the last two
        /// estimates differ by at most 1e-7 absolutely, or at most 1e-5 relative to the estimate in
        /// slot 1, or when the count passes 1024.
        /// </summary>
        public double INTEGRAL(int int_Meth, double[] P, typ_Diff_Wave_AnalyticalSolution F, double x1, double x2, double t, double x)
        
            //adaptive Gauss-Legendre quadrature
            {
            
                // The cast truncates P[9]. The loop then uses P[9], 2·P[9], 4·P[9], … panels, so
                // starting at 1 the last pass uses 1024 panels.
                int il_podprzedz = (int)P[9];
                double h, Integr_1;
                double[] Integr = new double[2];
                bool potrzeba_iteracji=false;
                byte w; 
                double wezel;
            

               
                do
                {
                    h = 0.5 * (x2 - x1) / il_podprzedz;
                    Integr_1 = 0;
                
                    for (int i = 1; i <= il_podprzedz; i++)
                    {
                   
                        // Panel i has midpoint x1 + (2i−1)·h. Example: x1 = 0, x2 = 1 and 2 panels
                        // give h = 0.25 and midpoints 0.25 and 0.75.
                        wezel = x1 + h + 2 * (i - 1) * h;

                        if (int_Meth == 0) {
                            //8-puntowa Gauss-Legendre
                            double[] wezly = new[] { -0.96028986, -0.79666648, -0.52553242, -0.18343464, 0.18343464, 0.52553242, 0.79666648, 0.96028986 };
                            double[] y8 = new[] { 0.10122854, 0.22238104, 0.31370664, 0.36268378, 0.36268378, 0.31370664, 0.22238104, 0.10122854 };
                            double ww;
                            for (int j = 0; j < 8; j++)
                            {
                                ww = wezel + wezly[j] * h;
                                Integr_1 += y8[j] * F(P, t, x, ww);
                            }
                        }
                    
                        if (int_Meth == 1)
                        {
                            //10-punitowa 
                            double[] wezly = new[] { -0.973906528517172, -0.865063366688985, -0.679409568299024, -0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247, 0.679409568299024, 0.865063366688985, 0.973906528517172 };
                            double[] y10 = new[] { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753, 0.295524224714753, 0.269266719309996, 0.219086362515982, 0.149451349150581, 0.066671344308688 };
                            double ww;
                            for (int j = 0; j < 10; j++)
                            {
                                ww = wezel + wezly[j] * h;
                                Integr_1 += y10[j] * F(P, t, x, ww);
                            }
                        }
                    
                        if (int_Meth == 2)
                        {
                            //15-punktowa 
                            double[] wezly = new[] { -0.987992518020485, -0.937273392400706, -0.848206583410427, -0.72441773136017, -0.570972172608539, -0.394151347077563, -0.201194093997435, 0, 0.201194093997435, 0.394151347077563, 0.570972172608539, 0.72441773136017, 0.848206583410427, 0.937273392400706, 0.987992518020485 };
                            double[] y15 = new[] { 0.030753241996117, 0.070366047488108, 0.107159220467172, 0.139570677926154, 0.166269205816994, 0.186161000115562, 0.198431485327111, 0.202578241915561, 0.198431485327111, 0.186161000115562, 0.166269205816994, 0.139570677926154, 0.107159220467172, 0.070366047488108, 0.030753241996117 };
                            double ww;
                            for (int j = 0; j < 15; j++)
                            {
                                ww = wezel + wezly[j] * h;
                                Integr_1 += y15[j] * F(P, t, x, ww);
                            }
                        }
                    
                        if (int_Meth == 3)
                        {
                            //6-punktowa 
                            double[] wezly = new[] { -0.866247, -0.422519, -0.266635, 0.266635, 0.422519, 0.866247 };
                            double ww;
                            for (int j = 0; j < 6; j++)
                            {
                                ww = wezel + wezly[j] * h;
                                Integr_1 += (1.0 / 3.0) * F(P, t, x, ww);
                            }
                        }
                    
                        if (int_Meth == 4)
                        {
                            //7-punktowa 
                            double[] wezly = new[] { -0.883862, -0.529657, -0.323912, 0, 0.323912, 0.529657, 0.883862 };
                            double ww;
                            for (int j = 0; j < 7; j++)
                            {
                                ww = wezel + wezly[j] * h;
                                Integr_1 += 0.2857142857142857142857142857143 * F(P, t, x, ww);
                            }
                        }

                    }//Endfor dla przedziałów podprzedziału
               
                    // The flag flips every pass, so w alternates 1, 0, 1, … and Integr keeps the
                    // two most recent estimates. On the first pass Integr[0] is still 0, so a
                    // nonzero estimate always forces a second pass.
                    potrzeba_iteracji = !potrzeba_iteracji;
                    w = Convert.ToByte(potrzeba_iteracji);

                    Integr[w] = Integr_1 * h;
                    il_podprzedz = il_podprzedz * 2;

                    
                }while (Math.Abs((Integr[0] - Integr[1])) > 0.0000001 && Math.Abs((Integr[0] - Integr[1]) / Integr[1]) > 0.00001 && il_podprzedz<1025);
   

                // Integr[w] is the estimate from the final pass. The expression 0 + 1·x returns it
                // as is.
                return 0 + 1 * Integr[w];

            }

        /// <summary>
        /// Tensor 10-point Gauss rule over x in [xB, xB + P[31]] and y in [yB, yB + π]. There are N
        /// cells in x and M in y, with M = trunc(1 + P[30]·P[32]/P[31])·N. Example: P[30] = 0 gives
        /// M = N.
        /// </summary>
        public static Complex stat_INTEGRAL_2D_old(typAnalyticalSolution F, int N, double xB, double yB, double[] P)
        {
            Complex Integr = new Complex(0, 0);
            int M = (int)Math.Truncate(1 + P[30] * P[32] / P[31]) * N;
            int lpdx = 0;
            double h1,h2,x,y;
        
        
            lpdx = 10;
            double[] wsp_x= new[] { -0.973906528517172,-0.865063366688984,-0.679409568299024,-0.433395394129247,-0.148874338981631,0.148874338981631 ,0.433395394129247,0.679409568299024 ,0.865063366688985 ,0.973906528517172 };
            double[] wsp_y = wsp_x;
            double[] wsp_Gaus_10 = new[] { 0.066671344308693, 0.14945134915057, 0.219086362515973, 0.269266719310003, 0.295524224714776,0.29552422471462,0.26926671931006,0.219086362515946,0.149451349150603,0.066671344308681 };
            double[] wsp_Gaus = wsp_Gaus_10;




            for (int in_x=0; in_x<N;in_x++)
                for (int in_y =0; in_y < M; in_y++)
                    for (int ip_x = 0; ip_x < lpdx; ip_x++)
                        for (int ip_y = 0; ip_y < lpdx; ip_y++)
                        {
                            // x and y are cell midpoints. h1 and h2 shift them by node·half-width,
                            // and the final scaling multiplies by both half-widths.
                            x = xB + in_x * P[31] / N + P[31] / 2.0 / N;
                            y = yB + in_y * Math.PI / M + Math.PI / 2.0 / M;
                            h1 = x + wsp_x[ip_x] * P[31] / 2.0 / N;
                            h2 = y + wsp_y[ip_y] * Math.PI / 2.0 / M;
                            Integr += wsp_Gaus[ip_x]* wsp_Gaus[ip_y] * F(h1, h2, P);
                        }



        return Integr * P[31] / 2.0 / N * Math.PI / 2.0 / M;
        }

        /// <summary>
        /// Same tensor rule over a rectangle given by start and length in each direction. The y
        /// cell count is M = trunc(1 + 9·P[30])·N. Example: P[30] = 1 gives M = 10·N.
        /// </summary>
        public static Complex stat_INTEGRAL_22D(typAnalyticalSolution F, int N, double x0,double Δx, double y0,double Δy, double[] P)
        {
            Complex Integr = new Complex(0, 0);
            int M = (int)Math.Truncate(1 + P[30] * 9 / 1) * N;
            int lpdx = 0;
            double h1,h2,x,y;
        
        
            lpdx = 10;
            double[] wsp_x= new[] { -0.973906528517172,-0.865063366688984,-0.679409568299024,-0.433395394129247,-0.148874338981631,0.148874338981631 ,0.433395394129247,0.679409568299024 ,0.865063366688985 ,0.973906528517172 };
            double[] wsp_y = wsp_x;
            double[] wsp_Gaus_10 = new[] { 0.066671344308693, 0.14945134915057, 0.219086362515973, 0.269266719310003, 0.295524224714776,0.29552422471462,0.26926671931006,0.219086362515946,0.149451349150603,0.066671344308681 };
            double[] wsp_Gaus = wsp_Gaus_10;




            for (int in_x=0; in_x<N;in_x++)
                for (int in_y =0; in_y < M; in_y++)
                    for (int ip_x = 0; ip_x < lpdx; ip_x++)
                        for (int ip_y = 0; ip_y < lpdx; ip_y++)
                        {
                            x = x0 + in_x * Δx / N + Δx / 2.0 / N;
                            y = y0 + in_y * Δy / M + Δy / 2.0 / M;
                            h1 = x + wsp_x[ip_x] * Δx / 2.0 / N;
                            h2 = y + wsp_y[ip_y] * Δy / 2.0 / M;
                            Integr += wsp_Gaus[ip_x]* wsp_Gaus[ip_y] * F(h1, h2, P);
                        }



        return Integr * Δx / 2.0 / N * Δy / 2.0 / M;
        }
        
        
        /// <summary>
        /// Integrates over [xB, xB + P[0]] × [yB, yB + P[1]] with a 2×2 Gauss rule per cell,
        /// refining N by 2.5 each pass and extrapolating each pair of passes. Because the loop
        /// needs N ≤ 200 to repeat, the grids are 50, then 125, then at most 312.
        /// </summary>
        public static Complex stat_INTEGRAL_2D_Richardson(typAnalyticalSolution F,int exp, double xB, double yB, double[] P)
        {
            int N = 50;
            int il_iteracji = 0;
            double hx, hy;
            double i = 2.5;
            Complex Sum=new Complex(0,0), Suma=new Complex(0,0), Suma2,Suma3=new Complex(0,0);
            bool potrzeba_iteracji = false;
            // The nodes ±1/sqrt(3) with weights 1 form the 2-point Gauss rule, applied along each
            // axis of each cell.
            double h2 = 1.0 / Math.Sqrt(3);
            // exp sets the tolerance S = 10^exp. Example: exp = −6 gives a relative bound of 1e-6
            // and an absolute bound of 1e-9 on each part.
            double S = Math.Pow(10, exp);



            hx = P[0] / N;
            hy = P[1] / N;
            Sum = Complex.Zero;


            double wrx, wry, calx;
            double polx, poly;
            double[] r1 = new double[] { -h2, h2 };
            double[] r2 = new double[] { -h2, h2 };
            double[] w1 = new double[] { 1.0, 1.0 };
            double[] w2 = new double[] { 1.0, 1.0 };

            polx = 0.5 * hx;
            poly = 0.5 * hy;

            for (int ilx = 0; ilx < N; ilx++)
                for (int ily = 0; ily < N; ily++)
                    for (int conx = 0; conx < 2; conx++)
                        for (int cony = 0; cony < 2; cony++) 
                        {
                            calx = xB + ilx * hx + polx;
                            double caly = yB + ily * hy + poly;
                        
                            wrx = calx + r1[conx] * polx;
                            wry = caly + r2[cony] * poly;
                            Sum += w1[conx] * w2[cony] * F(wrx, wry, P);
                        };

            Sum = Sum * polx * poly;
            Suma2 = Sum;
            //iterujemy - etap: zageszczamy
            do
            {
                il_iteracji += 1;
                Suma3 = Suma2;

                N = (int)Math.Floor(i * N);

                Suma = Complex.Zero;
                hx = P[0] / N;
                hy = P[1] / N;
                Sum = Complex.Zero;


                polx = 0.5 * hx;
                poly = 0.5 * hy;

                for (int ilx = 0; ilx < N; ilx++)
                    for (int ily = 0; ily < N; ily++)
                        for (int conx = 0; conx < 2; conx++)
                            for (int cony = 0; cony < 2; cony++)
                            {
                                calx = xB + ilx * hx + polx;
                                double caly = yB + ily * hy + poly;
                                wrx = calx + r1[conx] * polx;
                                wry = caly + r2[cony] * poly;
                                Sum += w1[conx] * w2[cony] * F(wrx, wry, P);
                            }


                Suma += Sum * polx * poly;
                Suma2 = Suma + (Suma - Suma3) / (Math.Pow(i,2)-1);
                Suma3 = Suma;


                // A zero fine-grid sum disables the relative test. The absolute test on the real
                // and imaginary parts still applies.
                if (Suma == 0) potrzeba_iteracji = false;
                else potrzeba_iteracji = ((Suma2 / Suma - 1).Magnitude > S);


            } while ( (Math.Abs(Suma2.Real-Suma.Real)>0.001*S|| Math.Abs(Suma2.Imaginary - Suma.Imaginary) > 0.001 * S || potrzeba_iteracji) && (N <= 200 && il_iteracji < 20) );
            return Suma2;
            }

        /// <summary>
        /// Same 2×2 Gauss cell rule with the grid doubled each pass from 100. Since the loop needs
        /// N ≤ 200 after doubling, it runs on 100 and 200 cells and returns the 200-cell sum unless
        /// the first pass already met the tolerance.
        /// </summary>
        public static Complex stat_INTEGRAL_2D_połowienie(typAnalyticalSolution F,int exp, double xB, double yB, double[] P)
        {
            int N= 100;
            int il_iteracji = 0;
            double hx, hy;
            double i = 2;
            Complex Sum = new Complex(0, 0), Suma = new Complex(0, 0), Suma3 = new Complex(0, 0);
            bool potrzeba_iteracji = false;
            double h2 = 1.0 / Math.Sqrt(3);
            double S = Math.Pow(10, exp);


            //iterujemy - etap: zageszczamy
            do
            {
                il_iteracji += 1;
                Suma3 = Suma;
                Suma = Complex.Zero;
                hx = P[0] / N;
                hy = P[1] / N;
                Sum = Complex.Zero;


                double wrx, wry, calx;
                double polx, poly;
                double[] r1 = new double[] { -h2, h2 };
                double[] r2 = new double[] { -h2, h2 };
                double[] w1 = new double[] { 1.0, 1.0 };
                double[] w2 = new double[] { 1.0, 1.0 };

                polx = 0.5 * hx;
                poly = 0.5 * hy;

                Sum = Complex.Zero;
                for (int ilx = 0; ilx < N; ilx++)
                    for (int ily = 0; ily < N; ily++)
                        for (int conx = 0; conx < 2; conx++)
                            for (int cony = 0; cony < 2; cony++)
                            {
                                calx = xB + ilx * hx + polx;
                                double caly = yB + ily * hy + poly;
                                wrx = calx + r1[conx] * polx;
                                wry = caly + r2[cony] * poly;
                                Sum += w1[conx] * w2[cony] * F(wrx, wry, P);
                            }


            Suma += Sum * polx * poly;
            N = (int)Math.Floor(i * N);

            // On the first pass Suma3 is 0, so only the absolute test can decide, and a sum larger
            // than 0.001·S forces the second pass.
            if (Suma3 == 0) potrzeba_iteracji = false;
            else potrzeba_iteracji = ((Suma / Suma3 - 1).Magnitude > S);

        } while ( (Math.Abs(Suma.Real-Suma3.Real)>0.001*S|| Math.Abs(Suma.Imaginary - Suma3.Imaginary) > 0.001 * S || potrzeba_iteracji) && (N <= 200 && il_iteracji < 20) );

            return Suma;
        }

        /// <summary>
        /// Integrates F over x in [0, P[0]] and y in [−P[1]/2, P[1]/2] on N × lpdx cells, with 10
        /// weighted samples per cell. The Az-based methods and their callers rely on this exact
        /// domain, one y period centred on 0.
        /// </summary>
        public Complex INTEGRAL_2D_rect(typAnalyticalSolution F, int N, double[] P)
        {
            Complex Integr = new Complex(0,0);
            // The y cell count scales with the aspect ratio. Example: N = 20, P[0] = 1, P[1] = 2
            // gives M = 1 + 40 = 41 and cells of 0.05 × 2/41.
            double M = 1 + Math.Round(N * P[1] / P[0]);
            // The guard caps the count at int.MaxValue before Convert.ToInt32 can throw on a
            // larger double.
            int lpdx = (M > Int32.MaxValue) ? Int32.MaxValue:Convert.ToInt32(M);
            double h1, h2, x, y;
            double h_x = P[0] / N; //szerokosc podprzedz
            double h_y = P[1] / lpdx;
            double[] wsp_x = new[] { -0.973906528517172, -0.865063366688985, -0.679409568299024, -0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247, 0.679409568299024, 0.865063366688985, 0.973906528517172 };
            double[] wsp_Gaus = new[] { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753,0.295524224714753,0.269266719309996,0.219086362515982,0.149451349150581,0.066671344308688 };


            for (int in_x = 0; in_x < N; in_x++)
                for (int in_y = 0; in_y < lpdx; in_y++)
                    for (int ip_x = 0; ip_x < 10; ip_x++)
                    {
                        x = in_x * h_x + h_x / 2;
                        y = -P[1] / 2 + in_y * h_y + h_y / 2;
                        h1 = x + wsp_x[ip_x] * h_x / 2;
                        h2 = y + wsp_x[ip_x] * h_y / 2;

                        Integr += wsp_Gaus[ip_x]  * F(h1, h2, P);//wagi takie same w x i y dla punkteu x[i],y[i]

                    }
            // The ten weights sum to 2, so 0.5 gives weight 1 per cell times its area. With F ≡ 1
            // the result is N·lpdx·h_x·h_y = P[0]·P[1].
            Integr = 0.5 * Integr * h_x * h_y;
        return Integr;
        }

        //===========================================================================
        public Complex INTEGRAL_2D_circ(typAnalyticalSolution F, int N, double[] P)
        {
            // Integrates over r in [0, P[0]] and fi in [0, 2π] with N radial cells and 10 angular
            // cells. No r factor is applied, so the r_ integrands supply the polar Jacobian
            // themselves.
            Complex Integr = new Complex(0, 0);

            int lpdx = 10;
            double h1, h2, r, phi;
            double h_r = P[0] / N;
            double h_phi = 2*Math.PI / lpdx;

            double[] wsp_x = new[] { -0.973906528517172, -0.865063366688985, -0.679409568299024, -0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247, 0.679409568299024, 0.865063366688985, 0.973906528517172 };
            double[] wsp_Gaus = new[] { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753,0.295524224714753,0.269266719309996,0.219086362515982,0.149451349150581,0.066671344308688 };


            for (int in_r = 0; in_r < N; in_r++)
                for (int in_phi = 0; in_phi < lpdx; in_phi++)
                    for (int ip = 0; ip < 10; ip++)
                    {
                        // Gauss nodes lie strictly inside each cell, so r is never exactly 0. That
                        // keeps the 1/r in Hr_circ finite.
                        r = in_r * h_r + h_r / 2;
                        phi = in_phi * h_phi + h_phi / 2;
                        h1 = r + wsp_x[ip] * h_r / 2;
                        h2 = phi + wsp_x[ip] * h_phi / 2;

                        Integr += wsp_Gaus[ip] * F(h1, h2, P);//wagi takie same w r i phi dla punkteu x[i],y[i]

                    }
            // The same 0.5 scaling as the rectangular rule. With F ≡ 1 the result is P[0]·2π, and
            // with F = r it is πP[0]², the disc area.
            Integr = 0.5 * Integr * h_r * h_phi;
            return Integr;
        }

        //===========================================================================
        public delegate Complex typAnalyticalSolution(double x, double y, double[] P);
        /// <summary>
        /// typAnalyticalSolution, above, is the (x, y, P) shape that every field function and every
        /// 2D and 1D integrator here shares. This shape is used only by INTEGRAL, which varies the
        /// last argument z and passes P, t and x through unchanged.
        /// </summary>
        public delegate double typ_Diff_Wave_AnalyticalSolution(double[] P, double t, double x, double z);
    }
}
