using System;
using System.Drawing;
using System.Numerics;

namespace Field_Analysis
{
    public partial class Levitation
    {
        
        //Ref: Numerical Algorithm for Computation of zonal solid spherical harmonics and its application to levitation in gravity modes https://arxiv.org/abs/1704.01373
        //Sympy and Wolfram Mathematica were used as references for functions expressed in terms of known elementary functions. 
        //...(which generally have their Branch cuts along (−∞, +1]).
        //Wolfram documentation and Stackoverflow to assist with the problem of interpreting when the log function should return ln|x| + i*pi or ln|x+i*±0| + i*0^(+/-) aka ln(x+i*0^(+/-))
        //We must be able to compute the Legendre functions Pn(z) and Qn(Z) as well as the Associated Legendre functions Pνµ and Qνµ
        //and the Gaussian Hypergeometric functions F(α, β, γ, z)
        //However, the computation of these functions is often exceeding the series convergence capabilities of the compiled program, and these functions are only evaluated at discrete points when constructing the magnetic field depiction.

        byte e = 1;
        int iN = 10;

        /// <summary>
        /// Initialize the class and set parameters for the class calculators of spherical harmonics and supplementary functions to be used in the 
        /// calculation of sources in a levitation schemes based on their position and properties.
        /// </summary>
        /// <param name="P">Coordinates of the levitation scheme</param>
        public Levitation(double[] P) 
        {
            iN = (int)P[29];
        }
        #region Solid Spherical Harmonic Mapping Functions
        /// <summary>
        /// Calculates the Legendre Polynomial for degree n
        /// Currently configured to equations no higher than P4
        /// https://arxiv.org/pdf/1704.01373.pdf - ref
        /// 20.170404.1
        /// </summary>
        /// <param name="n">Degree and consequently which equation to apply</param>
        /// <param name="z">The cosine of the polar angle in Fourier Decomposition</param>
        /// <returns>The value of the legendre polynomial for the request degree evaluated at z</returns>
        static Complex Pn(int n, Complex z)
        {
            // Any degree other than 1 through 4, including 0, falls through the switch and returns
            // zero.
            Complex PleR = new Complex(0, 0);
            switch (n)
            {
                case 1:
                    PleR = z;
                    break;
                case 2:
                    PleR = (3 * z * z - 1) / 2;
                    break;
                case 3:
                    PleR = (5 * z * z * z - 3 * z) / 2;
                    break;
                case 4:
                    PleR = (35 * z * z * z * z - 30 * z * z + 3) / 8;
                    break;
            }
            return PleR;
        }
        
        /// <summary>
        /// Computes the Derivative of the n-th order legendre polynomial polynomial
        /// https://golem.ph.utexas.edu/category/2011/07/ODEsAndSpecialFunctionsPart3.html#SpecificFunctionsAndSeries - Ref For Source Material
        /// 20.170404.4.7
        /// </summary>
        /// <param name="n">Order n of derivative equation to use</param>
        /// <param name="z">z evaluated at Fourier Point</param>
        /// <returns>The value of the associate legendre polynomial of order n in the derivative evaluated at z</returns>
        static Complex dPn(int n, Complex z)
        {
            // Any degree outside 1 through 4 returns zero.
            Complex PleR = new Complex(0, 0);
            switch (n)
            {
                case 1:
                    PleR = 1;
                    break;
                case 2:
                    PleR = 3 * z;
                    break;
                case 3:
                    PleR = (15 * z * z - 3) / 2;
                    break;
                case 4:
                    PleR = (35 * z * z * z - 15 * z) / 2;
                    break;
            }
            return PleR;
        }

        /// <summary>
        /// Computes the Second Derivative of the n-th order legendre polynomial polynomial
        /// https://golem.ph.utexas.edu/category/2011/07/ODEsAndSpecialFunctionsPart3.html#SpecificFunctionsAndSeries - Ref For Source Material
        /// 20.170404.4.6
        /// </summary>
        /// <param name="n">Order n of derivative equation to use</param>
        /// <param name="z">z evaluated at Fourier Point</param>
        /// <returns>the second derivative of Legendre Polynomial at Fourier Point evaluated arguement by order n</returns>
        static Complex d2Pn(int n, Complex z)
        {
            // Any degree outside 1 through 4 returns zero. For n = 1 the second derivative is
            // exactly zero.
            Complex PleR = new Complex(0, 0);
            switch (n)
            {
                case 1:
                    PleR = 0;
                    break;
                case 2:
                    PleR = 3;
                    break;
                case 3:
                    PleR = 15 * z;
                    break;
                case 4:
                    PleR = (105 * z * z - 15) / 2;
                    break;
            }
            return PleR;
        }

        /// <summary>
        /// Computes the n-th order legendre polynomial of second kind, polynomial
        /// Ensures correct branch Cut otherwise bugs out when R < 1.
        /// This is a necessity due to the fact that the mathematical equation for this is a diverging series.
        /// NOTE: Logarithm is a challenging function in Complex Domain
        /// https://golem.ph.utexas.edu/category/2011/07/ODEsAndSpecialFunctionsPart3.html#SpecificFunctionsAndSeries - Ref For Source Material
        /// 20.170404.4.6
        /// </summary>
        /// <param name="n">Order n of equation to use</param>
        /// <param name="z">z evaluated at Fourier Point</param>
        /// <returns>the n-th order legendre polynomial of second kind, polynomial</returns>
        static Complex Qn(int n, Complex z)
        {
            // Any degree outside 1 through 4 returns zero, even though Q0 is not zero.
            Complex PleR = new Complex(0, 0);
            
            // This log term is undefined at z = ±1. At z = 1 the division produces an infinite or
            // NaN result, and at z = -1 the log of zero is taken, so every case is singular at
            // those points.
            Complex l = Complex.Log((1 + z) / (1 - z));
            // The fix applies only when z lies exactly on the real axis. For real z > 1, the ratio
            // (1+z)/(1-z) is a negative real. This line forces the imaginary part of the logarithm
            // to +π, regardless of the sign of zero that Complex.Log would otherwise see. Points
            // off the axis keep the principal branch.
            if (z.Imaginary == 0)
            {
                if (z.Real > 1)
                {
                    l = new Complex(l.Real, Math.PI);      
                }
                
            }
            switch (n)
            {
                case 1:
                    PleR = 0.5 * z * l - 1;
                    break;
                case 2:
                    PleR = 0.25 * (3 * z * z - 1) * l - 1.5 * z;
                    break;
                case 3:
                    PleR = 0.25 * (5 * z * z * z - 3 * z) * l - 2.5 * z * z + (2.0 / 3);
                    break;
                case 4:
                    PleR = 0.0625 * (35 * z * z * z * z - 30 * z * z + 3) * l - (35 * z * z * z) / 8 + (55.0 / 24) * z;
                    break;
            }
            return PleR;
        }
        
        /// <summary>
        /// Computes the Derivative of the n-th order legendre polynomial of second kind
        /// Ensures correct branch Cut otherwise bugs out when R < 1.
        /// This is a necessity due to the fact that the mathematical equation for this is a diverging series.
        /// NOTE: Logarithm is a challenging function in Complex Domain
        /// https://golem.ph.utexas.edu/category/2011/07/ODEsAndSpecialFunctionsPart3.html#SpecificFunctionsAndSeries - Ref For Source Material
        /// 20.170405.11.5
        /// </summary>
        /// <param name="n">Order n of equation to use</param>
        /// <param name="z">z evaluated at Fourier Point</param>
        /// <returns>the Derivative of the n-th order legendre polynomial of second kind</returns>
        static Complex dQn(int n, Complex z)
        {
            Complex PleR = new Complex(0, 0);
            Complex l = Complex.Log((1 + z) / (1 - z));
            // This uses the same branch rule as Qn. It must stay identical so that the derivative
            // uses the same branch of the log as the value it differentiates.
            if (z.Imaginary == 0)
            {
                if (z.Real > 1)
                {
                    l = new Complex(l.Real, Math.PI); 
                }
            }
            switch (n)
            {
                case 1:
                    // The denominator 1 - z² is zero at z = ±1, so derivatives of Qn are singular
                    // there.
                    PleR = 0.5 * l + z/(1 - z * z);
                    break;
                case 2:
                    PleR = 1.5 * z * l + (3 * z * z - 1) / 2 / (1 - z * z) - 1.5;
                    break;
                case 3:
                    PleR = 0.25 * (15 * z * z - 3) * l + (5 * z * z * z - 3 * z) / 2 / (1 - z * z) - 5 * z;
                    break;
                case 4:
                    PleR = 0.25 * (35 * z * z * z - 15 * z) * l + (35 * z * z * z * z - 30 * z * z + 3) / 8 / (1 - z * z) - 105 * z * z / 8 + 55.0 / 24;
                    break;
            }
            return PleR;
        }
        
        /// <summary>
        /// Computes the second derivative of the n-th order legendre polynomial of second kind
        /// Ensures correct branch Cut otherwise bugs out when R < 1.
        /// This is a necessity due to the fact that the mathematical equation for this is a diverging series.
        /// NOTE: Logarithm is a challenging function in Complex Domain
        /// https://golem.ph.utexas.edu/category/2011/07/ODEsAndSpecialFunctionsPart3.html#SpecificFunctionsAndSeries - Ref For Source Material
        /// 20.170405.11.5
        /// </summary>
        /// <param name="n">Order n of equation to use</param>
        /// <param name="z">z evaluated at Fourier Point</param>
        /// <returns>the second derivative of the n-th order legendre polynomial of second kind</returns>

        static Complex d2Qn(int n, Complex z)
        {
            Complex PleR = new Complex(0, 0);
            Complex l = Complex.Log((1 + z) / (1 - z));
            // This uses the same branch rule as Qn and dQn. Case 1 does not use l at all, but l is
            // still computed for every n.
            if (z.Imaginary == 0)
            {
                if (z.Real > 1)
                {
                    l = new Complex(l.Real, Math.PI);
                }
            }
            switch (n)
            {
                case 1:
                    // The denominator (z²-1)² is zero at z = ±1, which makes the second
                    // derivatives infinite or NaN at those points.
                    PleR = 2 / ((z * z - 1) * (z * z - 1));
                    break;
                case 2:
                    PleR = 1.5 * l + (-3 * z * z * z + 5 * z) / (z * z - 1) / (z * z - 1);
                    break;
                case 3:
                    PleR = 7.5 * z * l - (15 * z * z * z * z - 25 * z * z + 8) / (z * z - 1) / (z * z - 1);
                    break;
                case 4:
                    PleR = 0.25 * (105 * z * z - 15) * l - (52.5 * z * z * z * z * z - 95 * z * z * z + 40.5 * z) / (z * z - 1) / (z * z - 1);
                    break;
            }
            return PleR;
        }
        #endregion
        #region Hypergeometric and Associate Legendre Polynomial 
        /// <summary>
        /// Gaussian Hypergeometric function utilizes the series expansion of equation 1.:
        /// 1: F(α, β, γ, z) = sum(k=0, inf): [α_k][β_k]z^k/(k!)[γ_k]
        /// Function: F(α, β, γ, z)
        /// The function utilizes two different formulations depending on whether gamma is a non-positive integer
        /// 2: sum(k=0, inf): ((α)_k (β)_k)/k!)((及z)^k/(k! (γ)_k))
        /// 3: sum(n=0, inf): (k(α)_k (β)_k \.88 z^(n - 1) (k! (γ)_n
        /// and the quotient: (a)_k + n = (a + n)/(a) (a)_k
        /// https://golem.ph.utexas.edu/category/2011/04/the_pochhammer_symbol_and_the.html - pochhammer notation and derivation
        /// https://en.wikipedia.org/wiki/Hypergeometric_function - about the wikipedia source
        /// https://en.wikipedia.org/wiki/Pochhammer_symbol - about the pochhammer symbol/notation by wikipedia 
        /// https://golem.ph.utexas.edu/category/2011/05/hypergeometricodes.html - special classification of hypergeometric
        /// 20.170308.9.58
        /// </summary>
        /// <param name="α">α - as seen in the equations and references</param>
        /// <param name="β">β - as seen in the equations and references</param>
        /// <param name="γ">γ - as seen in the equations and references</param>
        /// <param name="z">z arguement</param>
        /// <returns>the value of the hypergeometric evaluated at arguement z</returns>
        static Complex Fhg(double α, double β, double γ, Complex z)
        {
            int kk = 0;
            double u;
            Complex term = new Complex(0, 0);
            Complex answer = new Complex(double.NaN, double.NaN);

            // Only a non-positive integer γ takes this branch, and only when neither α nor β is a
            // negative integer lying above γ. In that case the series terminates before any zero
            // denominator (γ)_k is reached, so the ordinary series is used instead.
            bool γNegCheck = (Math.Truncate(γ) == γ && Math.Truncate(γ) <= 0);
            // This checks whether γ is an integer (Math.Truncate(γ) == γ) rather than α. It has to
            // agree with the matching line in dFhg so that both functions choose the same
            // formulation for the same parameters.
            bool αNegCheck = (Math.Truncate(α) == α && Math.Truncate(γ) == γ && γ < α && α <0);
            bool βNegCheck = (Math.Truncate(β) == β && Math.Truncate(γ) == γ && γ < β && β <0);
            if ((γNegCheck) && (!αNegCheck) && (!βNegCheck))       // Function may check if γ is a negative integer to fix bug
            {
                kk = 1;
                // This branch starts from the second term, (α+1)(β+1)z²/2, and seeds the answer
                // with z. It applies the common factor αβ once, after the loop, so the ratio loop
                // never divides by γ + kk, which would be zero.
                term = (α + 1) * (β + 1) * z * z / 2;
                answer = z + term;
                // There are two stopping conditions. The loop ends once a term's magnitude drops
                // to epsFhg or below, or once kk reaches MaxIterFhg, so a series that diverges for
                // |z| ≥ 1 still ends. The partial sum is then returned without any warning.
                while (term.Magnitude > Math.Abs(epsFhg) && kk < MaxIterFhg)
                {
                    // This is the ratio of successive terms. When u is zero, the term becomes
                    // zero. Because term is multiplied by later ratios, it stays zero, and the loop
                    // ends on the next check.
                    u = (α + 1 + kk) * (β + 1 + kk);
                    if (u == 0)
                    {
                        term = new Complex(0, 0);
                    }
                    else
                    {
                        // Each new term equals the previous one multiplied by u·z/((2+kk)(kk+1)).
                        // For example, with α = β = 1 and kk = 1, the term is multiplied by
                        // 3·3·z/(3·2) = 1.5z.
                        term *= u * z / (2 + kk) / (kk + 1);
                    }
                    answer += term;
                    kk += 1;
                }
                answer *= α * β;
            }
            else
            {
                kk = 1;
                // This is the k = 1 term, αβz/γ. If γ is zero, it is reached only when αNegCheck
                // or βNegCheck is true, and then the result is infinite or NaN.
                term = α * β * z / (γ);
                // The value 1.0f is a float literal, and it is widened to double here. 1.0 is
                // represented exactly in float, so the k = 0 term is exactly 1.
                answer = 1.0f + term;
                while (term.Magnitude > Math.Abs(epsFhg) && kk < MaxIterFhg)
                {
                    // When (α+kk) or (β+kk) is zero, the series has terminated. For example, with
                    // α = -2, the term at kk = 2 becomes zero, and the loop stops.
                    u = (α + kk) * (β + kk);
                    if (u == 0)
                    {
                        term = new Complex(0, 0);
                    }
                    else
                    {
                        // This multiplies the previous term by (α+k)(β+k)z/((γ+k)(k+1)), which is
                        // the Pochhammer ratio from term k to term k+1.
                        term *= u * z / (γ + kk) / (kk + 1);
                    }
                    answer += term;
                    kk += 1;
                }
            }
            return answer;
        }

        /// <summary>
        /// Gaussian Hypergeometric function utilizes the series expansion of equation 1.:
        /// 1: F(α, β, γ, z) = sum(k=0, inf): [α_k][β_k]z^k/(k!)[γ_k]
        /// Derivative of the Function: F(α, β, γ, z)
        /// The function utilizes two different formulations depending on whether gamma is a non-positive integer
        /// 2: sum(k=0, inf): ((α)_k (β)_k)/k!)((及z)^k/(k! (γ)_k))
        /// 3: sum(n=0, inf): (k(α)_k (β)_k \.88 z^(n - 1) (k! (γ)_n
        /// and the quotient: (a)_k + n = (a + n)/(a) (a)_k
        /// https://golem.ph.utexas.edu/category/2011/04/the_pochhammer_symbol_and_the.html - pochhammer notation and derivation
        /// https://en.wikipedia.org/wiki/Hypergeometric_function - about the wikipedia source
        /// https://en.wikipedia.org/wiki/Pochhammer_symbol - about the pochhammer symbol/notation by wikipedia 
        /// https://golem.ph.utexas.edu/category/2011/05/hypergeometricodes.html - special classification of hypergeometric
        /// 20.170308.9.59
        /// </summary>
        /// <param name="α">α - as seen in the equations and references</param>
        /// <param name="β">β - as seen in the equations and references</param>
        /// <param name="γ">γ - as seen in the equations and references</param>
        /// <param name="z">z arguement</param>
        /// <returns>the value of the hypergeometric derivative evaluated at arguement z</returns>
        static Complex dFhg(double α, double β, double γ, Complex z)
        {
            int kk = 0;
            double u;
            Complex term = new Complex(0, 0);
            Complex answer = new Complex(double.NaN, double.NaN);
           
            bool γNegCheck = (Math.Truncate(γ) == γ && Math.Truncate(γ) <= 0);
            bool αNegCheck = (Math.Truncate(α) == α && Math.Truncate(γ) == γ && γ < α && α < 0);
            bool βNegCheck = (Math.Truncate(β) == β && Math.Truncate(γ) == γ && γ < β && β < 0);
            if ((γNegCheck) && (!αNegCheck) && (!βNegCheck))
            {
                kk = 1;
                // The derivative series has its own seed. Its constant term is 1, and its first
                // term is (α+1)(β+1)z. As in Fhg, the factor αβ is applied after the loop.
                term = (α + 1) * (β + 1) * z;
                answer = 1 + term;
            
                while (term.Magnitude > Math.Abs(epsFhg) && kk < MaxIterFhg)
                {
                    // The extra factor (kk+2) and the additional division by (kk+1) account for
                    // the power k that differentiating z^k brings down.
                    u = (α + kk + 1) * (β + kk + 1) * (kk + 2);
                    if (u == 0)
                    {
                        term = new Complex(0, 0);
                    }
                    else
                    {
                        term *= u * z / (2 + kk) / (kk + 1) / (kk + 1);
                    }
                    answer += term;
                    kk += 1;
                }
                answer *= α * β;
            }
            else
            {
                kk = 1;
                // The derivative of 1 + αβz/γ + … begins at the constant αβ/γ, so the answer
                // starts at this term without a leading 1.
                term = α * β / γ;
                answer = term;
                while (term.Magnitude > Math.Abs(epsFhg) && kk < MaxIterFhg)
                {
                    u = (α + kk) * (β + kk) * (kk+1);
                    if (u == 0)
                    {
                        term = new Complex(0, 0);
                    }
                    else
                    {
                        // The term ratio includes (kk+1)/kk to carry the factor k coming from d/dz
                        // z^k. For example, when going from the first term to the second (kk = 1),
                        // the factor is 2/1.
                        term *= u * z / (γ + kk) / (kk + 1) / kk;
                    }
                    answer += term;
                    kk += 1;
                }
            }
            return answer;
        }
        
        /// <summary>
        /// Calculates the value associated legendre polynomial of the degree and order specified ν and µ using the Gaussian Hypergeometric function.
        /// Ref:
        /// https://arxiv.org/pdf/1704.01811.pdf - source for the function
        /// 20.170404.3.1
        /// </summary>
        /// <param name="ν">The degree of the associated legendre polynomial</param>
        /// <param name="µ">The order of the associated legendre polynomial</param>
        /// <param name="z">The equation's argument</param>
        /// <returns>the value of the hypergeometric polynomial evaluated at arguement z</returns>
        static Complex Pνµ(double ν, double µ, Complex z)
        {
           Complex answer = new Complex(0, 0);
            // The prefactor ((z+1)/(z-1))^(µ/2) is singular at z = 1. The hypergeometric argument
            // (1-z)/2 lies inside the unit disk only for |1-z| < 2, and outside it the series is
            // cut off at MaxIterFhg. Pν1 uses 1 - µ = 0 as γ, which takes the terminating branch
            // of Fhg.
            answer = Complex.Pow((z + 1) / (z - 1), 0.5 * µ) * Fhg(-ν, ν + 1, 1 - µ, 0.5 * (1 - z));

            return answer;
        }
        
        /// <summary>
        /// Calculates the derivative of the associate legendre polynomial of the degree and order specified ν and µ using the Gaussian Hypergeometric function.
        /// Ref:
        /// https://arxiv.org/pdf/1704.01811.pdf - source for the function
        /// 20.170404.3.1
        /// </summary>
        /// <param name="ν">Degree</param>
        /// <param name="µ">Order</param>
        /// <param name="z">Arguement</param>
        /// <returns>The value of the derivative of the associated lengedre polynomial of given degree and order μ & ν evaluated at arguement z</returns>
        static Complex dPνµ(double ν, double µ, Complex z)
        {
            Complex answer = new Complex(0, 0);
            // This is the product rule applied to the prefactor. The term -0.5·dFhg comes from the
            // inner derivative of (1-z)/2 with respect to z, which is -1/2.
            answer = -µ * Complex.Pow(z - 1, -2) * Complex.Pow((z+1) / (z-1), 0.5 * µ - 1) * Fhg(-ν, ν + 1, 1 - µ, 0.5 * (1 - z));
            answer -= 0.5 * Complex.Pow((z + 1) / (z - 1), 0.5 * µ) * dFhg(-ν, ν + 1, 1 - µ, 0.5 * (1 - z));
            return answer;
        }
        
        /// <summary>
        /// Calculates the value associated legendre polynomial of the second kind 
        /// of the degree and order specified ν and µ using the Gaussian Hypergeometric function.
        /// Ensures correct branch Cut otherwise bugs out when R < 1.
        /// This is a necessity due to the fact that the mathematical equation for this is a diverging series.
        /// NOTE: Logarithm is a challenging function in Complex Domain
        /// https://arxiv.org/pdf/1704.01811.pdf - source for the function
        /// 20.170404.3.2
        /// 20.170405.11.1
        /// </summary>
        /// <param name="ν">Degree</param>
        /// <param name="µ">Order</param>
        /// <param name="z">Arguement</param>
        /// <returns>the value of the associated legendre polynomial(second kind, polynomial)</returns>
        static Complex Qνµ(double ν, double µ, Complex z)
        {
            Complex answer = new Complex(double.NaN, double.NaN);
            // The value is fixed at 1, so only the first formulation runs, and case 2 is never
            // reached.
            byte formulationType = 1;
            switch (formulationType)
            {
                case 1:
                    Complex test = new Complex(0, 0);
                    // test = z + sqrt(z²-1), computed with the principal root. The series argument
                    // is 1/test², which is small when |z| is large, so the series converges
                    // quickly there. Near z = ±1, test is close to ±1 and convergence becomes
                    // poor.
                    test = z + Complex.Pow(z * z - 1, 0.5);
                    answer = Complex.Pow(z * z - 1, 0.5 * µ) * Complex.Pow(test, (-µ - ν - 1)) * Fhg(0.5 + µ, ν + µ + 1, ν + 1.5, 1 / test / test);
                    break;
                case 2:
                    if ((1 / z / z).Magnitude > 1)
                    {
                        z = z / (z - 1);
                        answer = Complex.Pow(z * z - 1, 0.5 * µ) * Complex.Pow(z, (-µ - ν - 1)) * Fhg((µ + ν + 2) / 2, ν + 1.5 - (µ + ν + 1) / 2, ν + 1.5, 1 / z / z);
                        answer *= Complex.Pow(1 - z, -(µ + ν + 2) / 2);
                    }
                    else
                    {
                        answer = Complex.Pow(z * z - 1, 0.5 * µ) * Complex.Pow(z, (-µ - ν - 1)) * Fhg((µ + ν + 2) / 2, (µ + ν + 1) / 2, ν + 1.5, 1 / z / z);
                    }
                    break;
            }
            return answer;
        }
        
        /// <summary>
        /// Calculates the derivative of the associated legendre polynomial 
        /// of the second kind (polynomial) of the degree ν and order µ using the Gaussian Hypergeometric function.
        /// Ensures correct branch Cut otherwise bugs out when R < 1.
        /// This is a necessity due to the fact that the mathematical equation for this is a diverging series.
        /// NOTE: Logarithm is a challenging function in Complex Domain
        /// https://arxiv.org/pdf/1704.01811.pdf - source for the function
        /// 20.170404.3.2
        /// 20.170405.11.1
        /// </summary>
        /// <param name="ν">Degree</param>
        /// <param name="µ">Order</param>
        /// <param name="z">Arguement</param>
        /// <returns>the derivative of the value of the associated legendre polynomial(second kind, polynomial) at complex arguement z.</returns>
        static Complex dQνµ(double ν, double µ, Complex z)
        {
            Complex answer = new Complex(double.NaN, double.NaN);      //To be Computed
            // The value is fixed at 0, so the derivative is always taken numerically by finite
            // differences, and the analytic cases 1 and 2 are never used.
            byte formulationType = 0;
            Complex zeta1, zeta2;
            // The step is proportional to z, so it scales with the size of the argument. 10E-9
            // means 1e-8, not 1e-9.
            Complex dz = new Complex(10E-9, 0);
            switch (formulationType)
            {
                case 0:
                    // This is a central difference on the points z(1 ± 1e-8). When z = 0, both
                    // points coincide, and the division by dz·z becomes 0/0, giving NaN.
                    zeta1 = Qνµ(ν, µ, z - dz * z);
                    zeta2 = Qνµ(ν, µ, z + dz * z);
                    // This is the central difference (Q(z+h) - Q(z-h))/(2h) with h = dz·z. For
                    // example, with z = 2 the points are 2 ± 2e-8, and the denominator is 4e-8.
                    answer = 0.5 * (zeta2 - zeta1) / dz / z;
                    break;
                case 1:
                    Complex check;
                    Complex z1 = new Complex(0, 0);
                    check = z + Complex.Pow(z * z - 1, 0.5);
                    z1 = z + dz * z + Complex.Pow((z + dz * z) * (z + dz * z) - 1, 0.5);
                    zeta1 = Fhg(0.5 + µ, ν + µ + 1, ν + 1.5, 1 / check / check);
                    zeta2 = Fhg(0.5 + µ, ν + µ + 1, ν + 1.5, 1 / z1 / z1);
                    answer = µ * z * Complex.Pow(z * z - 1, 0.5 * µ - 1) * Complex.Pow(check, (-µ - ν - 1)) + Complex.Pow(z * z - 1, 0.5 * µ) * (-µ - ν - 1) * (1 + z / Complex.Sqrt(z * z - 1)) * Complex.Pow(check, (-µ - ν - 1 - 1));
                    answer = answer * Fhg(0.5 + µ, ν + µ + 1, ν + 1.5, 1 / check / check);
                    answer += Complex.Pow(z * z - 1, 0.5 * µ) * Complex.Pow(check, (-µ - ν - 1)) * (-2 / check / check / check) * (1 + z / Complex.Sqrt(z * z - 1)) * dFhg(0.5 + µ, ν + µ + 1, ν + 1.5, 1 / check / check);
                    break;
                case 2:
                    if ((1 / z / z).Magnitude > 1)
                    {
                        z = z / (z - 1);
                        answer = -(µ + ν + 2) / 2 * -1 * Complex.Pow(1 - z, -(µ + ν + 2) / 2 - 1) * Fhg((µ + ν + 2) / 2, ν + 1.5 - (µ + ν + 1) / 2, ν + 1.5, 1 / z / z) + Complex.Pow(1 - z, -(µ + ν + 2) / 2) * (((0.5 * µ) * Complex.Pow(z * z - 1, 0.5 * µ - 1) * (2 * z) * Complex.Pow(z, (-µ - ν - 1)) + Complex.Pow(z * z - 1, 0.5 * µ) * (-µ - ν - 1) * Complex.Pow(z, (-µ - ν - 2))) * Fhg((µ + ν + 2) / 2, ν + 1.5 - (µ + ν + 1) / 2, ν + 1.5, 1 / z / z) + Complex.Pow(z * z - 1, 0.5 * µ) * Complex.Pow(z, (-µ - ν - 1)) * (-2) / z / z / z * dFhg((µ + ν + 2) / 2, ν + 1.5 - (µ + ν + 1) / 2, ν + 1.5, 1 / z / z));
                    }
                    else
                    {
                        answer = (0.5 * µ) * Complex.Pow(z * z - 1, 0.5 * µ - 1) * (2 * z) * Complex.Pow(z, (-µ - ν - 1)) + Complex.Pow(z * z - 1, 0.5 * µ) * (-µ - ν - 1) * Complex.Pow(z, (-µ - ν - 2));
                        answer = answer * Fhg((µ + ν + 2) / 2, (µ + ν + 1) / 2, ν + 1.5, 1 / z / z) + Complex.Pow(z * z - 1, 0.5 * µ) * Complex.Pow(z, (-µ - ν - 1)) * (-2) / z / z / z * dFhg((µ + ν + 2) / 2, (µ + ν + 1) / 2, ν + 1.5, 1 / z / z);
                    }
                    break;
            }
           
            return answer;
        }
        #endregion
    }
}
