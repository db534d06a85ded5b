/*
 * Computes one density value at the point (r, θ) for a body in an applied field. All inputs come
 * packed in the array P, and the member e chooses which output is produced. The first part derives
 * the material constants and the complex propagation constants λ and λ0 from P. A switch on the
 * geometry code in P[16] then solves that geometry's boundary-matching coefficients and builds
 * only the field components the requested output reads. A second group of branches on e combines
 * those components into the returned Complex, already multiplied by the geometry's area or volume
 * factor. The call also writes into P: a zero in P[4] is replaced, and P[28], P[31], P[32] and
 * P[39] are set, so a caller that reuses P sees those values.
 */
using System;
using System.Linq;
using System.Numerics;

namespace Field_Analysis
{
    public partial class Levitation
    {

        // обращение к функции density (возвращает плотность сил)
        public Complex density(double r, double θ, double[] P)
        {
            // A zero frequency slot in P[4] is replaced by fmin before use, so the parameter array
            // is changed for the caller and later calls see the substituted value.
            if (P[4] == 0) P[4] = fmin;

            // Starts at zero, so any pair of e and geometry with no result branch below returns
            // Complex.Zero. Examples are e = 4, or a geometry code outside -1 to 3.
            Complex result = Complex.Zero;
            // P[39] is cleared on every call, so no value a caller reads there can carry over from
            // an earlier evaluation.
            P[39] = 0;

            // b is the outer boundary coordinate. It is ρ = b for the plate and torus surfaces and
            // r = b for the spheres. When it differs from f, it is one of the two lengths from
            // which l1 and l2 are derived.
            double b = P[0];
            // a is a fraction, not a length. It enters only through tB = a times the outer
            // coordinate, so it sets the inner surface of a shell.
            double a = P[1];
            // f is the second length. The torus results scale by 2f. In geometries 2 and 3,
            // comparing b with f chooses the sphere (equal), the b > f form or the b < f form.
            double f = P[2];
            // e0 and u0 come from the shared constants in Form1.Dane. Every permittivity and
            // permeability below is e0 or u0 times a relative value read from P.
            double e0 = Form1.Dane.ε0;
            // e02 is the first source amplitude for the plate and for geometries 1 and 2. Geometry
            // 3 reads the same slot P[3] again as J1d.
            double e02 = P[3];
            // jp1, jp2 and jp3 are the amplitudes of source harmonics 2, 3 and 4 in the sphere and
            // spheroid geometries, and a harmonic whose amplitude is exactly zero is skipped
            // there. The plate uses jp1 alone, and the torus reads P[10] and P[11] again as Jp and
            // J2.
            double jp1 = P[10];
            double jp2 = P[11];
            double jp3 = P[12];
            double frequency = P[4];
            // eps is the absolute permittivity e0·P[5]. eps0 and epsT are copies of it, so all
            // three names hold the same value throughout this method.
            double eps = e0 * P[5];
            double eps0 = eps;
            double epsT = eps;
            double sigma = P[6];
            double u0 = Form1.Dane.µ0;
            double mu = u0 * P[7];       //не относительная
            // mu0 and muT are copies of mu = u0·P[7]. The orders q of geometries 1 and 2 use the
            // ratio muST/mu0 or muST/muT, which equals P[8]/P[7].
            double mu0 = mu;
            double muT = mu;
            // muS = u0·P[8], and muS0 and muST copy it. In geometries 0 to 2 the interface stress
            // (e = 200) runs only when this value differs from mu, because each of those flags
            // compares the two.
            double muS = u0 * P[8];
            double muS0 = muS;
            double muST = muS;
            // s is the decay rate in qw = -s + iw. With s = 0 and sigma = 0, Kc = -w²·eps·muST and
            // Kz = 0. The root below then gives λ = i·w·sqrt(eps·muST), which is purely imaginary.
            double s = P[9];

            // w is 2π times the value in P[4], so P[4] is used as a frequency in hertz. A zero
            // there would make qw purely real, which is why a zero is replaced by fmin above.
            double w = 2 * π * frequency;

            // qw = -s + iw is the complex time factor. Both the induced E fields (-qw times a
            // potential) and the power sums use it.
            Complex qw = new Complex(-s, w);

            // epsIOS is the permittivity outside the body. The geometry 3 orders depend on
            // epsIOS/eps0, so with P[13] equal to P[5] they reduce to the integers 1 to 4.
            double epsIOS = e0;
            // Only geometry 3 reads a relative permittivity from P[13]; every other geometry keeps
            // the outer region at e0.
            if (P[16] == 3) epsIOS = e0 * P[13];

            // Kc and Kz are the real and imaginary parts of muST·qw·(sigma + eps·qw), written out
            // by hand. Expanding qw² = s² - w² - 2isw gives exactly these two expressions, and λ
            // is the square root of their sum.
            double Kc = (-s * sigma - (w * w - s * s) * eps) * muST;
            double Kz = (-2 * s * w * eps + w * sigma) * muST;
            // Principal complex square root of Kc + iKz, taken in closed form: the real part is
            // sqrt((|K| + Kc)/2) and the imaginary part carries the sign of Kz. Example: Kc = 0,
            // Kz = 2 gives |K| = 2, so λ = (sqrt(2), sqrt(2)) * sqrt_05 = (1, 1), and (1 + i)^2 =
            // 2i.
            Complex λ = new Complex(Math.Sqrt(Math.Sqrt(Kz * Kz + Kc * Kc) + Kc), (Kz < 0 ? -1.0 : 1.0) * Math.Sqrt(Math.Sqrt(Kz * Kz + Kc * Kc) - Kc)) * sqrt_05;
            // The real part of λ is written back into P[28], so the caller can read the
            // propagation constant of this evaluation.
            P[28] = λ.Real;
            double Kc0 = -(w * w - s * s) * e0 * u0;
            double Kz0 = -2 * s * w * e0 * u0;
            // Same closed-form root as λ, built from the free-space constants e0 and u0 only, with
            // no conductivity term.
            Complex λ0 = new Complex(Math.Sqrt(Math.Sqrt(Kz0 * Kz0 + Kc0 * Kc0) + Kc0), (Kz0 < 0 ? -1.0 : 1.0) * Math.Sqrt(Math.Sqrt(Kz0 * Kz0 + Kc0 * Kc0) - Kc0)) * sqrt_05;

            // Every field value and coefficient starts at zero. Each geometry fills only the ones
            // its requested output reads, so terms that are never set add zero in the result
            // formulas.
            double teta = 0, ρ = 0, x = 0, l1 = 0, l2 = 0;
            Complex q1 = 0, q2 = 0, q3 = 0, q4 = 0;
            Complex S1 = 0, S2 = 0, S3 = 0, S4 = 0;
            // A0 is the outer constant of the first harmonic. a1 to a4 multiply the regular
            // solutions (I, positive powers or P), and b1 to b4 the second solutions (K, negative
            // powers or Q). For a solid body every b stays zero.
            Complex A0 = 0, a1 = 0, b1 = 0, a2 = 0, b2 = 0, a3 = 0, b3 = 0, a4 = 0, b4 = 0;
            Complex Ap = 0, At = 0, Az = 0, Ar = 0, Bra = 0, Bza = 0;
            Complex Eφ = 0, Eφ0 = 0, Eφb = 0, Hρ = 0, Hθ = 0, Hmix = 0, Hρb = 0, Hθb = 0;
            Complex Fr = 0, Fη = 0, Fθ = 0, Breal = 0, Ereal = 0;
            Complex Gr = 0, Gq = 0, Gθ = 0, Dr = 0, Dq = 0, Dθ = 0;
            Complex Ur = 0, Urv = 0, Uθ = 0, Vr = 0, Vθ = 0, Vrv = 0, Vθv = 0, Wr = 0, Wθ = 0, Wrv = 0;
            Complex Br_b = 0, Br_v = 0, Bθ_b = 0, Bθ_v = 0, E_b = 0, E_v = 0;
            Complex energy1 = 0, energy2 = 0, T1 = 0, T2 = 0, T3 = 0, T4 = 0, dm = 0;
            Complex sAoterm1 = new Complex(0, 0), sAoterm2 = new Complex(0, 0);
            //------------ Define terms ---------------------
            double sinθ = Math.Sin(θ);
            // sin2θ and cos2θ are the angular factor of the second harmonic and also build p4. The
            // torus uses teta for its own angular factors.
            double sin2θ = Math.Sin(2 * θ);
            double cosθ = Math.Cos(θ);
            double cos2θ = Math.Cos(2 * θ);
            // At θ = 0 the cotangent is infinite and the reciprocal gives an infinity, not an
            // exception. Only the spheroidal branches use cotgθ.
            double cotgθ = 1 / Math.Tan(θ);
            // l1 is the focal half-distance of the spheroidal frame. It is zero when b equals f,
            // and that case selects the spherical formulas in geometries 2 and 3.
            l1 = Math.Sqrt(Math.Abs(b * b - f * f));
            // l2 = arccosh(max(b, f)/l1), written out as a logarithm. When b equals f, l1 is zero
            // and l2 is not finite, so the code after this point picks b in place of l2 wherever
            // l1 is zero.
            l2 = Math.Log(Math.Max(b, f) / l1 + Math.Sqrt(Math.Max(b, f) * Math.Max(b, f) / l1 / l1 - 1));
            // Inner boundary coordinate: P[1] times the outer coordinate, so P[1] = 0 means a
            // solid body (tB == 0) and values in (0, 1) mean a shell. Example: b = 0.1, f = 0.1,
            // P[1] = 0.5 gives tB = 0.05.
            double tB = a * ((b != f) ? l2 : b);
            // Hyperbolic values of the outer and inner coordinates, computed on every call. When
            // l1 is zero, shl2, chl2 and thl2 may not be finite. Their only readers are the
            // spheroidal branches and the spheroidal pressure terms, and those run only when l1 is
            // nonzero.
            double shl2 = Math.Sinh(l2);
            double chl2 = Math.Cosh(l2);
            double thl2 = Math.Tanh(l2);
            double shtB = Math.Sinh(tB);
            double chtB = Math.Cosh(tB);
            double thtB = Math.Tanh(tB);

            // P[32] and P[31] report the inner and outer boundary coordinates to the caller. The
            // spheroidal branches overwrite them again with the same values.
            P[32] = tB;
            // P[31] receives l2 whenever b differs from f and b otherwise, whatever the geometry.
            // This includes the plate and torus.
            P[31] = ((b != f) ? l2 : b);

            // P[16] selects the geometry: -1 plate, 0 toroidal, 1 spherical conductor, 2
            // magnetostatic sphere or spheroid, 3 electrostatic sphere or spheroid. Any other
            // value leaves every field at zero.
            int geometry = (int)P[16];

            // Each case first computes coefficients from matching conditions at the outer surface,
            // and also at tB for a shell. It then evaluates only the field components that the
            // selected e reads.
            switch (geometry)
            {
                // Plate geometry. ρ and teta are the two integration coordinates taken directly
                // from r and θ.
                case -1:
                    {
                        // Most plate fields carry the factor (1 - Ap·teta), which is linear in the
                        // second coordinate. Az does not.
                        ρ = r;
                        teta = θ;

                        // At = jp1/e02, so the plate geometry needs a nonzero P[3] for At and the
                        // values built from it to stay finite.
                        S1 = e02;
                        At = jp1 / S1;
                        // I0b is the order-0 value at the surface argument λb. It is shared by a1,
                        // Ap and Bza.
                        Complex I0b = Fun.I(0, 0, λ * b, err, Ltd);
                        // The amplitude is fixed so that the surface condition at ρ = b matches
                        // the applied field e02, scaled by the relative permeability P[8].
                        a1 = P[8] * e02 / (λ * I0b);
                        // Substituting a1 gives a1·λ·I0b = P[8]·e02, so Ap equals jp1/e02, the
                        // same value as At. For example, with e02 = 2 and jp1 = 1 both are 0.5,
                        // and the factor Ap/At in A0 is 1 up to rounding.
                        Ap = P[8] * jp1 / (a1 * λ * I0b);
                        Complex I1b = Fun.I(0, 1, λ * b, err, Ltd);
                        // A0 is the outside constant. It is chosen so that the potential matches
                        // at the surface ρ = b.
                        A0 = b * (a1 * I1b * Ap / At - 0.5 * S1 * b);
                        // I1r is the order-1 value at the field point. The force output (e = 1)
                        // reads Az.
                        Complex I1r = Fun.I(0, 1, λ * ρ, err, Ltd);
                        Az = a1 * Ap * I1r;
                        // Bra is the outside value at the surface, built from the source term
                        // 0.5·S1·b plus A0/b. The surface force multiplies Bza/muS by its
                        // conjugate.
                        Bra = (0.5 * S1 * b + A0 / b) * At;

                        // Eφ is needed by the force (e = 1), loss (e = 5) and energy (e = 6)
                        // outputs. Mode 4 also computes it here but has no result branch below, so
                        // mode 4 returns zero.
                        if (e == 1 || e == 4 || e == 5 || e == 6)
                            Eφ = -qw * a1 * I1r * (1 - Ap * teta);
                        if (e == 6)
                        {
                            // Ar uses the order-0 value at λρ. Breal and Ereal are the magnetic
                            // and electric energy densities, each half a squared magnitude scaled
                            // by its material constant, and only e = 6 reads them.
                            Ar = a1 * λ * Fun.I(0, 0, λ * ρ, err, Ltd) * (1 - Ap * teta);
                            Breal = 0.5 * (Az * Complex.Conjugate(Az) / mu + Ar * Complex.Conjugate(Ar) / muS);
                            Ereal = 0.5 * eps * Eφ * Complex.Conjugate(Eφ);
                        }
                        if (e == 7)
                        {
                            // E_b is Eφ with I1 evaluated at the surface ρ = b instead of at ρ.
                            // Only the Poynting output reads it.
                            E_b = -qw * a1 * I1b * (1 - Ap * teta);
                        }
                        if (e == 2 || e == 7)
                        {
                            // Bza is the surface value built from I0b. Both the surface force and
                            // the Poynting output read it.
                            Bza = a1 * λ * I0b * (1 - Ap * teta);
                        }
                        break;
                    }

                // Toroidal geometry, built from modified Bessel functions whose orders q1 and q2 =
                // 2·q1 come from the permeability ratio.
                case 0:
                    {
                        // ρ and teta take r and θ. The torus fields use teta, while sinθ and cosθ,
                        // computed from the same θ, enter Hmix and the projections in the results.
                        ρ = r;
                        teta = θ;

                        // The Bessel order comes from the ratio of the two permeabilities. It
                        // equals 1 when they are equal, and then usAndJFlux1 is false.
                        q1 = Math.Sqrt(muS0 / mu);
                        q2 = 2 * q1;

                        // The interface flux term for mode 200 is evaluated only when the
                        // permeabilities differ and ρ is not zero, because the field components
                        // divide by ρ.
                        bool usAndJFlux1 = mu != muS0 && ρ != 0;

                        Complex λb = λ * b;
                        Complex λ0b = λ0 * b;

                        // For |λb| of 1000 or more the inside values are not evaluated. Iq_1 and
                        // Iq_1v1 stay 1 and ASp stays 0, so the first-harmonic inside field is
                        // zero. N1 and APp are still formed from those unit values.
                        Complex Iq_1 = 1;
                        Complex Iq_1v1 = 1;
                        if (λb.Magnitude < 1000)
                        {
                            Iq_1 = Fun.I(0, q1, λb, err, Ltd);
                            Iq_1v1 = Fun.I(0, q1 - 1, λb, err, Ltd);
                        }

                        // The outer values are evaluated in every case, whatever the size of λb.
                        Complex Iqt = Fun.I(0, q1, λ0b, err, Ltd);
                        Complex Iq_1t = Fun.I(0, q1 - 1, λ0b, err, Ltd);

                        Complex Kqt = Fun.K(0, q1, λ0b, err, Ltd);
                        Complex Kq_1t = Fun.K(0, q1 - 1, λ0b, err, Ltd);

                        // C1, C1t and C2t are derivatives. By I'_q = I_(q-1) - (q/z)·I_q and K'_q
                        // = -K_(q-1) - (q/z)·K_q, each equals the derivative of its function with
                        // respect to the argument, at λb or λ0b.
                        Complex C1 = -q1 * Iq_1 / λb + Iq_1v1;
                        Complex C1t = -q1 * Iqt / λ0b + Iq_1t;
                        Complex C2t = -q1 * Kqt / λ0b - Kq_1t;
                        // Jp reads P[10] again, the same value as jp1.
                        double Jp = P[10];

                        // N1 solves the two interface conditions at b for the first harmonic. The
                        // right-hand side is the source amplitude P[10].
                        Complex N1 = Jp / (Iq_1 * C2t - u0 * λ / muS0 / λ0 * C1 * Kqt);
                        // The bracket Iqt·C2t - C1t·Kqt is I_q·K'_q - I'_q·K_q at λ0b. By the
                        // Wronskian of the modified Bessel functions it equals -1/λ0b, so ASp is
                        // -N1/λ0b up to rounding.
                        Complex ASp = 0;
                        if (λb.Magnitude < 1000)
                            ASp = N1 * (Iqt * C2t - C1t * Kqt);
                        Complex APp = -N1 * (Iq_1 * C1t - u0 * λ / muS0 / λ0 * C1 * Iqt);

                        // The second harmonic repeats the first-harmonic steps with order q2 and
                        // the same cutoff at |λb| = 1000.
                        Complex Iq2 = 1;
                        Complex Iq2_1 = 1;
                        if (λb.Magnitude < 1000)
                        {
                            Iq2 = Fun.I(0, q2, λb, err, Ltd);
                            Iq2_1 = Fun.I(0, q2 - 1, λb, err, Ltd);
                        }

                        Complex Iq2t = Fun.I(0, q2, λ0b, err, Ltd);
                        Complex Iq2_1t = Fun.I(0, q2 - 1, λ0b, err, Ltd);
                        Complex Kq2t = Fun.K(0, q2, λ0b, err, Ltd);
                        Complex Kq2_1t = Fun.K(0, q2 - 1, λ0b, err, Ltd);

                        Complex C10 = -q2 * Iq2 / λb + Iq2_1, C10t = -q2 * Iq2t / λ0b + Iq2_1t, C20t = -q2 * Kq2t / λ0b - Kq2_1t;
                        // J2 reads P[11], the same value as jp2, as the source of the cos(2·teta)
                        // harmonic.
                        double J2 = P[11];
                        // Same interface solution as N1, for the second harmonic with amplitude
                        // P[11].
                        Complex N2 = J2 / (Iq2 * C20t - u0 * λ / muS0 / λ0 * C10 * Kq2t);
                        // ASb and APb are the inside and outer-K amplitudes of the second
                        // harmonic, formed exactly like ASp and APp.
                        Complex ASb = 0;
                        if (λb.Magnitude < 1000)
                            ASb = N2 * (Iq2t * C20t - C10t * Kq2t);
                        Complex APb = -N2 * (Iq2 * C10t - u0 * λ / muS0 / λ0 * C10 * Iq2t);

                        // The inside fields at the point feed the volume outputs and the stress. e
                        // = 2 also enters this block, though the torus surface force reads only
                        // the surface values.
                        if (e == 1 || e == 2 || (e == 200 && usAndJFlux1) || e == 5 || e == 6)
                        {
                            // Iqta and Iq_1ta are orders q2 and q2 - 1 at λρ, the second-harmonic
                            // values at the point.
                            Complex λρ = λ * ρ;
                            Complex Iq_1a = Fun.I(0, q1, λρ, err, Ltd);
                            Complex Iq_1va = Fun.I(0, q1 - 1, λρ, err, Ltd);
                            Complex Iqta = Fun.I(0, q2, λρ, err, Ltd);
                            Complex Iq_1ta = Fun.I(0, q2 - 1, λρ, err, Ltd);

                            // Eφ0 is -qw times the inside potential of both harmonics, with
                            // factors cos(teta) and cos(2·teta).
                            Eφ0 = -qw * (ASp * Iq_1a * Math.Cos(teta) + ASb * Iqta * Math.Cos(2 * teta));

                            Hθ = 0;
                            // At ρ = 0 the 1/ρ terms are left at zero instead of dividing by zero.
                            if (ρ > 0)
                                Hθ = -(ASp * Iq_1a * Math.Sin(teta) + ASb * Iqta * 2 * Math.Sin(2 * teta)) / mu / ρ;

                            Hρ = 0;
                            if (ρ > 0)
                                Hρ = (ASp * (q1 * Iq_1a / ρ - λ * Iq_1va) * Math.Cos(teta) + ASb * (q2 * Iqta / ρ - λ * Iq_1ta) * Math.Cos(2 * teta)) / muS0;

                            // Hmix weights each component by its own permeability and projects it
                            // with θ. Only the force output (e = 1) multiplies it with Eφ0.
                            Hmix = mu * Hθ * sinθ + muS0 * Hρ * cosθ;
                            // T1 and T2 are the two cross terms of the Maxwell stress across the
                            // permeability jump. dm is their difference, weighted by the torus
                            // factor 2f·sinθ.
                            T1 = -(Complex.Conjugate(Hθ) * muS0 * Hρ).Real;
                            T2 = -(Complex.Conjugate(Hρ) * mu * Hθ).Real;
                            dm = -2 * f * (T1 - T2) * sinθ;
                        }
                        if (e == 2 || e == 3 || e == 7)
                        {
                            // Outside field at the surface ρ = b, built from the source term (I)
                            // plus the reflected term (K). The force (e = 2), the pressure (e = 3)
                            // and the Poynting output (e = 7) all use it.
                            Eφb = -qw * (Jp * Iqt + APp * Kqt) * Math.Cos(teta) - qw * (J2 * Iq2t + APb * Kq2t) * Math.Cos(2 * teta);
                            // Hθb and Hρb are the outside tangential and normal fields at ρ = b,
                            // divided by u0. The normal part uses K' in the form q·K/b +
                            // λ0·K_(q-1).
                            Hθb = -((Jp * Iqt + APp * Kqt) * Math.Sin(teta) + (J2 * Iq2t + APb * Kq2t) * 2 * Math.Sin(2 * teta)) / u0 / b;
                            Hρb = ((Jp * (q1 * Iqt / b - λ0 * Iq_1t) + APp * (q1 * Kqt / b + λ0 * Kq_1t)) * Math.Cos(teta) + (J2 * (q2 * Iq2t / b - λ0 * Iq2_1t) + APb * (q2 * Kq2t / b + λ0 * Kq2_1t)) * Math.Cos(2 * teta)) / u0;
                        }

                        if (e == 6)
                        {
                            // Each term is |H|² times the permeability of its own component, the
                            // same pairing as Hmix.
                            Breal = 0.5 * (Math.Pow(Complex.Abs(Hθ), 2) * mu + Math.Pow(Complex.Abs(Hρ), 2) * muS0);
                            Ereal = 0.5 * eps * Math.Pow(Complex.Abs(Eφ0), 2);
                        }

                        // Mode 100 evaluates the tangential term at teta = π/2 and the normal term
                        // at teta = 0, so both are independent of the θ argument. teta is changed
                        // here and then reset.
                        if (e == 100)
                        {
                            // With teta = π/2, sin(teta) is 1 and sin(2·teta) is sin(π), which is
                            // zero up to rounding. sAoterm1 therefore keeps essentially only the
                            // first harmonic.
                            teta = Math.PI / 2;
                            sAoterm1 = -mu * ((Jp * Iqt + APp * Kqt) * Math.Sin(teta) + (J2 * Iq2t + APb * Kq2t) * 2 * Math.Sin(2 * teta)) / u0 / b;
                            // With teta = 0 both cosines are 1, so sAoterm2 adds the normal terms
                            // of both harmonics at full weight. teta stays 0, and the case ends
                            // right after.
                            teta = 0;
                            sAoterm2 = muS0 * ((Jp * (q1 * Iqt / b - λ0 * Iq_1t) + APp * (q1 * Kqt / b + λ0 * Kq_1t)) * Math.Cos(teta) + (J2 * (q2 * Iq2t / b - λ0 * Iq2_1t) + APb * (q2 * Kq2t / b + λ0 * Kq2_1t)) * Math.Cos(2 * teta)) / u0;
                        }
                        break;
                    }

                // Conductor sphere. Up to four harmonics, each I (and for a shell K) divided by
                // sqrt(λr), are matched at r = b and, for a shell, at r = tB.
                case 1:
                    {
                        // Sphere orders: sqrt(1/4 + n(n+1)·μs/μ) for n = 1..4. With equal
                        // permeabilities these reduce to n + 1/2, the half-integer orders of
                        // spherical Bessel functions. Example: n = 1 gives sqrt(0.25 + 2) = 1.5.
                        q1 = Math.Sqrt(0.25 + 2 * muST / mu0);
                        q2 = Math.Sqrt(0.25 + 6 * muST / mu0);
                        q3 = Math.Sqrt(0.25 + 12 * muST / mu0);
                        q4 = Math.Sqrt(0.25 + 20 * muST / mu0);

                        // sλb and pλb are (λb)^(1/2) and (λb)^(3/2), the divisors of the value and
                        // derivative formulas below.
                        Complex λb = λ * b, sλb = Complex.Sqrt(λb), pλb = Complex.Pow(λb, 1.5);

                        // Ib1 to Ib4 hold I_q(λb)/sqrt(λb) at the outer surface for each harmonic.
                        Complex Ib1 = Complex.Zero, Ib2 = Complex.Zero, Ib3 = Complex.Zero, Ib4 = Complex.Zero;
                        // Each harmonic is computed only when its source amplitude is nonzero. A
                        // zero amplitude leaves all of its coefficients at Complex.Zero, so it
                        // adds nothing to any sum.
                        if (e02 != 0) Ib1 = Fun.I(0, q1, λb, err, Ltd) / sλb;
                        if (jp1 != 0) Ib2 = Fun.I(0, q2, λb, err, Ltd) / sλb;
                        if (jp2 != 0) Ib3 = Fun.I(0, q3, λb, err, Ltd) / sλb;
                        if (jp3 != 0) Ib4 = Fun.I(0, q4, λb, err, Ltd) / sλb;

                        Complex dIb1 = Complex.Zero, dIb2 = Complex.Zero, dIb3 = Complex.Zero, dIb4 = Complex.Zero;
                        // Derivative of I_q(λr)/sqrt(λr), from the recurrence I'_q = I_(q-1) -
                        // (q/z)·I_q combined with the derivative of z^(-1/2).
                        if (e02 != 0) dIb1 = λ / sλb * Fun.I(0, q1 - 1, λb, err, Ltd) + λ * (0.5 - q1) / pλb * Fun.I(0, q1, λb, err, Ltd);
                        if (jp1 != 0) dIb2 = λ / sλb * Fun.I(0, q2 - 1, λb, err, Ltd) + λ * (0.5 - q2) / pλb * Fun.I(0, q2, λb, err, Ltd);
                        if (jp2 != 0) dIb3 = λ / sλb * Fun.I(0, q3 - 1, λb, err, Ltd) + λ * (0.5 - q3) / pλb * Fun.I(0, q3, λb, err, Ltd);
                        if (jp3 != 0) dIb4 = λ / sλb * Fun.I(0, q4 - 1, λb, err, Ltd) + λ * (0.5 - q4) / pλb * Fun.I(0, q4, λb, err, Ltd);

                        // K values and inner-surface values are filled only for harmonics 1 and 2.
                        // Harmonics 3 and 4 never get a K term, so b3 and b4 stay zero in this
                        // geometry.
                        Complex Kb1 = Complex.Zero, Kb2 = Complex.Zero, dKb1 = Complex.Zero, dKb2 = Complex.Zero;
                        Complex Iv1 = Complex.Zero, Iv2 = Complex.Zero, Iv3 = Complex.Zero, Iv4 = Complex.Zero;
                        Complex dIv1 = Complex.Zero, dIv2 = Complex.Zero, dIv3 = Complex.Zero, dIv4 = Complex.Zero;
                        Complex Kv1 = Complex.Zero, Kv2 = Complex.Zero, dKv1 = Complex.Zero, dKv2 = Complex.Zero;

                        // These are the source scalings for the first four harmonics. Only the
                        // first one is positive.
                        S1 = 0.5 * e02;
                        S2 = -0.25 * jp1;
                        S3 = -0.125 * jp2;
                        S4 = -0.0625 * jp3;

                        // tB is zero exactly when P[1] is zero, the solid sphere. Then every b_n
                        // is zero and each a_n comes from a single equation.
                        if (tB == 0)
                        {
                            if (e02 != 0)
                            {
                                // Matches the radial and tangential field at r = b. The factor 3 =
                                // 2n + 1 for n = 1. The relative permeability P[8] scales the
                                // derivative term.
                                a1 = 3 * S1 * b / (b * dIb1 / P[8] + Ib1);
                                // A0 makes the outside solution match the inside value at r = b:
                                // b²·(a1·Ib1 - S1·b).
                                A0 = (b * b) * (a1 * Ib1 - S1 * b);
                                b1 = 0;
                            }
                            if (jp1 != 0)
                            {
                                // The pattern for harmonic n is a_n = (2n + 1)·S_n·b^n /
                                // (b·dIb_n/P[8] + n·Ib_n). For n = 2 this gives the factors 5, b²
                                // and 2. Harmonics 3 and 4 follow with 7, b³, 3 and 9, b⁴, 4.
                                a2 = 5 * S2 * b * b / (b * dIb2 / P[8] + 2 * Ib2);
                                b2 = 0;
                            }
                            if (jp2 != 0)
                            {
                                a3 = 7 * S3 * b * b * b / (b * dIb3 / P[8] + 3 * Ib3);
                                b3 = 0;
                            }
                            if (jp3 != 0)
                            {
                                a4 = 9 * S4 * b * b * b * b / (b * dIb4 / P[8] + 4 * Ib4);
                                b4 = 0;
                            }
                        }
                        else
                        {
                            // λv, sλv and pλv are the argument and its powers at the inner surface
                            // tB. ratio = u0/muST equals 1/P[8], the same factor that divides the
                            // derivative terms in the solid case.
                            Complex λv = λ * tB, sλv = Complex.Sqrt(λv), pλv = Complex.Pow(λv, 1.5);
                            double ratio = u0 / muST;
                            if (e02 != 0)
                            {
                                Iv1 = Fun.I(0, q1, λv, err, Ltd) / sλv;
                                dIv1 = λ / sλv * Fun.I(0, q1 - 1, λv, err, Ltd) + λ * (0.5 - q1) / pλv * Fun.I(0, q1, λv, err, Ltd);
                                Kv1 = Fun.K(0, q1, λv, err, Ltd) / sλv;
                                dKv1 = -λ / sλv * Fun.K(0, q1 - 1, λv, err, Ltd) + λ * (0.5 - q1) / pλv * Fun.K(0, q1, λv, err, Ltd);
                                Kb1 = Fun.K(0, q1, λb, err, Ltd) / sλb;
                                dKb1 = -λ / sλb * Fun.K(0, q1 - 1, λb, err, Ltd) + λ * (0.5 - q1) / pλb * Fun.K(0, q1, λb, err, Ltd);
                                // This is the determinant of the 2×2 system. If it is zero, a1 and
                                // b1 become NaN or infinity.
                                Complex den1 = (ratio * dKb1 * b + 1 * Kb1) * Math.Pow(tB, 1) * (ratio * dIv1 * tB - 2 * Iv1) - (ratio * dKv1 * tB - 2 * Kv1) * Math.Pow(tB, 1) * (ratio * dIb1 * b + 1 * Ib1);
                                // a1 and b1 share the determinant den1. The Math.Pow(…, 1) factors
                                // are the n = 1 powers; harmonic 2 raises them to 2 and uses the
                                // multipliers 2 and 3 where harmonic 1 has 1 and 2.
                                a1 = S1 * 3 * Math.Pow(tB * b, 1) * (-ratio * dKv1 * tB + 2 * Kv1) / den1;
                                b1 = S1 * 3 * Math.Pow(tB * b, 1) * (ratio * dIv1 * tB - 2 * Iv1) / den1;
                                // A0 adds the K term b1·Kb1 to the solid-sphere form, so with b1 =
                                // 0 it reduces to b²·(a1·Ib1 - S1·b).
                                A0 = Math.Pow(b, 2) * (-S1 * Math.Pow(b, 1) + a1 * Ib1 + b1 * Kb1);
                            }
                            // For a shell only harmonics 1 and 2 are solved. a3 and a4 stay zero,
                            // so jp2 and jp3 add nothing to the fields when tB > 0.
                            if (jp1 != 0)
                            {
                                Iv2 = Fun.I(0, q2, λv, err, Ltd) / sλv;
                                dIv2 = λ / sλv * Fun.I(0, q2 - 1, λv, err, Ltd) + λ * (0.5 - q2) / pλv * Fun.I(0, q2, λv, err, Ltd);
                                Kv2 = Fun.K(0, q2, λv, err, Ltd) / sλv;
                                dKv2 = -λ / sλv * Fun.K(0, q2 - 1, λv, err, Ltd) + λ * (0.5 - q2) / pλv * Fun.K(0, q2, λv, err, Ltd);
                                Kb2 = Fun.K(0, q2, λb, err, Ltd) / sλb;
                                dKb2 = -λ / sλb * Fun.K(0, q2 - 1, λb, err, Ltd) + λ * (0.5 - q2) / pλb * Fun.K(0, q2, λb, err, Ltd);
                                Complex den2 = (ratio * dKb2 * b + 2 * Kb2) * Math.Pow(tB, 2) * (ratio * dIv2 * tB - 3 * Iv2) - (ratio * dKv2 * tB - 3 * Kv2) * Math.Pow(tB, 2) * (ratio * dIb2 * b + 2 * Ib2);
                                a2 = S2 * 5 * Math.Pow(tB * b, 2) * (-ratio * dKv2 * tB + 3 * Kv2) / den2;
                                b2 = S2 * 5 * Math.Pow(tB * b, 2) * (ratio * dIv2 * tB - 3 * Iv2) / den2;
                            }
                        }

                        // Values at the field radius r, filled only for the outputs listed in the
                        // next condition.
                        Complex Ir1 = 0, Ir2 = 0, Ir3 = 0, Ir4 = 0, dIr1 = 0, dIr2 = 0, dIr3 = 0, dIr4 = 0;
                        Complex Kr1 = 0, Kr2 = 0, dKr1 = 0, dKr2 = 0;
                        // The mode 200 stress term needs differing permeabilities and r ≠ 0,
                        // because Fr divides by r.
                        bool usAndJFlux2 = mu0 != muST && r != 0;
                        // p2, p3 and p4 are the radial angular factors of harmonics 2 to 4, the
                        // same factors the θ-components use in derivative form.
                        double p2 = 4 - 6 * sinθ * sinθ;
                        // p3 and p4 are the radial angular factors of harmonics 3 and 4. At θ = 0
                        // the four factors 2cosθ, p2, p3 and p4 are 2, 4, 8 and 16.
                        double p3 = 20 * Math.Pow(cosθ, 3) - 12 * cosθ;
                        double p4 = (cos2θ + cosθ * cosθ) * (14 * cosθ * cosθ - 6) - 7 * sin2θ * sin2θ;

                        // The point values are needed by the force, loss, energy and stress
                        // outputs. e = 4 also fills them, but it has no result branch and returns
                        // zero.
                        if (e == 1 || e == 4 || e == 5 || e == 6 || (e == 200 && usAndJFlux2))
                        {
                            // λr, sλr and pλr are the argument and its 1/2 and 3/2 powers at the
                            // field radius, as λb, sλb and pλb are at the surface.
                            Complex λr = λ * r, sλr = Complex.Sqrt(λr), pλr = Complex.Pow(λr, 1.5);
                            if (e02 != 0)
                            {
                                Ir1 = Fun.I(0, q1, λr, err, Ltd) / sλr;
                                // Eφ adds -qw·a_n·Ir_n times each harmonic's angular factor: sinθ,
                                // sin2θ, sinθ·(5cos²θ - 1) and sin2θ·(7cos²θ - 3).
                                Eφ += -qw * a1 * Ir1 * sinθ;
                                dIr1 = λ / sλr * Fun.I(0, q1 - 1, λr, err, Ltd) + λ * (0.5 - q1) / pλr * Fun.I(0, q1, λr, err, Ltd);
                                // K terms are evaluated only for a shell. For a solid sphere b1
                                // and b2 are zero, and K is singular at r = 0.
                                if (tB > 0)
                                {
                                    Kr1 = Fun.K(0, q1, λr, err, Ltd) / sλr;
                                    dKr1 = -λ / sλr * Fun.K(0, q1 - 1, λr, err, Ltd) + λ * (0.5 - q1) / pλr * Fun.K(0, q1, λr, err, Ltd);
                                }
                            }
                            if (jp1 != 0)
                            {
                                Ir2 = Fun.I(0, q2, λr, err, Ltd) / sλr;
                                Eφ += -qw * a2 * Ir2 * sin2θ;
                                dIr2 = λ / sλr * Fun.I(0, q2 - 1, λr, err, Ltd) + λ * (0.5 - q2) / pλr * Fun.I(0, q2, λr, err, Ltd);
                                if (tB > 0)
                                {
                                    Kr2 = Fun.K(0, q2, λr, err, Ltd) / sλr;
                                    dKr2 = -λ / sλr * Fun.K(0, q2 - 1, λr, err, Ltd) + λ * (0.5 - q2) / pλr * Fun.K(0, q2, λr, err, Ltd);
                                }
                            }
                            if (jp2 != 0)
                            {
                                Ir3 = Fun.I(0, q3, λr, err, Ltd) / sλr;
                                Eφ += -qw * a3 * Ir3 * sinθ * (5 * cosθ * cosθ - 1);
                                dIr3 = λ / sλr * Fun.I(0, q3 - 1, λr, err, Ltd) + λ * (0.5 - q3) / pλr * Fun.I(0, q3, λr, err, Ltd);
                            }
                            if (jp3 != 0)
                            {
                                Ir4 = Fun.I(0, q4, λr, err, Ltd) / sλr;
                                Eφ += -qw * a4 * Ir4 * sin2θ * (7 * cosθ * cosθ - 3);
                                dIr4 = λ / sλr * Fun.I(0, q4 - 1, λr, err, Ltd) + λ * (0.5 - q4) / pλr * Fun.I(0, q4, λr, err, Ltd);
                            }
                        }
                        // Fθ and Fr are the tangential and radial components at the point. e = 5
                        // is left out because the loss reads only Eφ.
                        if (e == 1 || e == 4 || e == 6 || (e == 200 && usAndJFlux2))
                        {
                            if (e02 != 0)
                            {
                                // When b1 is zero the K product is skipped. That avoids 0 ×
                                // infinity giving NaN when Kr1 was never evaluated or is singular.
                                Fθ += -(a1 * dIr1 + (b1 == 0 ? 0 : b1 * dKr1)) * sinθ;
                                // Fr multiplies the potential value by its radial angular factor
                                // and divides by r. Fθ multiplies the radial derivative by the
                                // same angular factor that Eφ uses.
                                Fr += (a1 * Ir1 + (b1 == 0 ? 0 : b1 * Kr1)) * (2 * cosθ) / r;
                            }
                            if (jp1 != 0)
                            {
                                Fθ += -(a2 * dIr2 + (b2 == 0 ? 0 : b2 * dKr2)) * sin2θ;
                                Fr += (a2 * Ir2 + (b2 == 0 ? 0 : b2 * Kr2)) * p2 / r;
                            }
                            if (jp2 != 0)
                            {
                                Fθ += -(a3 * dIr3) * sinθ * (5 * cosθ * cosθ - 1);
                                Fr += a3 * Ir3 * p3 / r;
                            }
                            if (jp3 != 0)
                            {
                                Fθ += -(a4 * dIr4) * sin2θ * (7 * cosθ * cosθ - 3);
                                Fr += a4 * Ir4 * p4 / r;
                            }
                        }
                        if (e == 200 && usAndJFlux2)
                        {
                            // T2 divides its cross product by muST and T1 by mu0. dm weights their
                            // difference by r·sin²θ, and the result multiplies it by π.
                            T2 = -(Complex.Conjugate(Fθ) * Fr / muST).Real;
                            T1 = -(Complex.Conjugate(Fr) * Fθ / mu0).Real;
                            dm = -r * (T1 - T2) * sinθ * sinθ;
                        }
                        if (e == 1 || e == 4)
                        {
                            // Az and Ar are (Fr, Fθ) rotated through θ. The force result reads Az
                            // together with Eφ.
                            Az = Fr * sinθ + Fθ * cosθ;
                            Ar = Fr * cosθ - Fθ * sinθ;
                        }
                        if (e == 6)
                        {
                            // Fr is divided by mu0 and Fθ by muST, the same pairing as T1 and T2.
                            Breal = 0.5 * (Math.Pow(Complex.Abs(Fr), 2) / mu0 + Math.Pow(Complex.Abs(Fθ), 2) / muST);
                            Ereal = 0.5 * eps * Math.Pow(Complex.Abs(Eφ), 2);
                        }
                        if (e == 2 || e == 3)
                        {
                            // Radial field at the outer surface r = b, summed over all four
                            // harmonics. Any harmonic whose amplitude is zero adds 0.
                            Br_b = (a1 * Ib1 + (b1 == 0 ? 0 : b1 * Kb1)) * 2 * cosθ / b + (a2 * Ib2 + (b2 == 0 ? 0 : b2 * Kb2)) * p2 / b + a3 * Ib3 * p3 / b + a4 * Ib4 * p4 / b;
                        }
                        if (e == 2 || e == 3 || e == 7)
                        {
                            if (e02 != 0)
                            {
                                // Bθ_b and E_b add the outer-surface derivative and value terms of
                                // every harmonic, with the angular factors of Fθ and Eφ.
                                Bθ_b += -(a1 * dIb1 + (b1 == 0 ? 0 : b1 * dKb1)) * sinθ;
                                E_b += -qw * (a1 * Ib1 + (b1 == 0 ? 0 : b1 * Kb1)) * sinθ;
                            }
                            if (jp1 != 0)
                            {
                                Bθ_b += -(a2 * dIb2 + (b2 == 0 ? 0 : b2 * dKb2)) * sin2θ;
                                E_b += -qw * (a2 * Ib2 + (b2 == 0 ? 0 : b2 * Kb2)) * sin2θ;
                            }
                            if (jp2 != 0)
                            {
                                Bθ_b += -(a3 * dIb3) * sinθ * (5 * cosθ * cosθ - 1);
                                E_b += -qw * (a3 * Ib3) * sinθ * (5 * cosθ * cosθ - 1);
                            }
                            if (jp3 != 0)
                            {
                                Bθ_b += -(a4 * dIb4) * sin2θ * (7 * cosθ * cosθ - 3);
                                E_b += -qw * (a4 * Ib4) * sin2θ * (7 * cosθ * cosθ - 3);
                            }
                            // Inner-surface fields of the shell, needed only by the pressure
                            // output (e = 3), which subtracts the inner-surface term.
                            if (tB > 0)
                            {
                                // For a shell a3 and a4 are zero, so only harmonics 1 and 2
                                // contribute to the inner-surface values.
                                Br_v = (a1 * Iv1 + (b1 == 0 ? 0 : b1 * Kv1)) * 2 * cosθ / tB + (a2 * Iv2 + (b2 == 0 ? 0 : b2 * Kv2)) * p2 / tB + a3 * Iv3 * p3 / tB + a4 * Iv4 * p4 / tB;
                                if (e02 != 0)
                                {
                                    Bθ_v += -(a1 * dIv1 + (b1 == 0 ? 0 : b1 * dKv1)) * sinθ;
                                    E_v += -qw * (a1 * Iv1 + (b1 == 0 ? 0 : b1 * Kv1)) * sinθ;
                                }
                                if (jp1 != 0)
                                {
                                    Bθ_v += -(a2 * dIv2 + (b2 == 0 ? 0 : b2 * dKv2)) * sin2θ;
                                    E_v += -qw * (a2 * Iv2 + (b2 == 0 ? 0 : b2 * Kv2)) * sin2θ;
                                }
                                if (jp2 != 0)
                                {
                                    Bθ_v += -(a3 * dIv3) * sinθ * (5 * cosθ * cosθ - 1);
                                    E_v += -qw * (a3 * Iv3) * sinθ * (5 * cosθ * cosθ - 1);
                                }
                                if (jp3 != 0)
                                {
                                    Bθ_v += -(a4 * dIv4) * sin2θ * (7 * cosθ * cosθ - 3);
                                    E_v += -qw * (a4 * Iv4) * sin2θ * (7 * cosθ * cosθ - 3);
                                }
                            }
                        }
                        if (e == 2)
                        {
                            // Surface energy density at r = b: magnetic plus electric. The
                            // tangential part is rescaled by u0/μs.
                            energy1 = 0.5 * (Math.Pow(Complex.Abs(Br_b), 2) / u0 + u0 * Math.Pow(Complex.Abs(Bθ_b), 2) / muST / muST) + 0.5 * e0 * Math.Pow(Complex.Abs(E_b), 2);
                        }
                        break;
                    }

                // Static case (geometry 2). For a sphere (l1 == 0) the potentials are powers r^q
                // and r^(-q-1) instead of Bessel functions.
                case 2:
                    // l1 is zero exactly when b equals f, which selects the power-law sphere.
                    // Otherwise the spheroidal branch runs.
                    if (l1 == 0)
                    {
                        // q = -1/2 + sqrt(1/4 + n(n+1)·μs/μ). With equal permeabilities this gives
                        // q = n. Example: n = 2 gives -0.5 + sqrt(6.25) = 2.
                        q1 = -0.5 + Math.Sqrt(0.25 + 2 * muST / mu0);
                        q2 = -0.5 + Math.Sqrt(0.25 + 6 * muST / mu0);
                        q3 = -0.5 + Math.Sqrt(0.25 + 12 * muST / mu0);
                        q4 = -0.5 + Math.Sqrt(0.25 + 20 * muST / mu0);
                        // J1d to J4d rename e02, jp1, jp2 and jp3. Each zero amplitude skips its
                        // harmonic in every step below.
                        double J1d = e02, J2d = jp1, J3d = jp2, J4d = jp3;
                        // Bq_n = b^q_n is the regular potential at the surface, and Qq_n = (q_n +
                        // 1)·b^(q_n - 1) is the factor used in the tangential field. Both are
                        // Complex because q is Complex.
                        Complex Bq1 = Complex.Pow(b, q1), Bq2 = Complex.Pow(b, q2), Bq3 = Complex.Pow(b, q3), Bq4 = Complex.Pow(b, q4);
                        Complex Qq1 = (q1 + 1) * Complex.Pow(b, q1 - 1), Qq2 = (q2 + 1) * Complex.Pow(b, q2 - 1), Qq3 = (q3 + 1) * Complex.Pow(b, q3 - 1), Qq4 = (q4 + 1) * Complex.Pow(b, q4 - 1);
                        // S_n = J/2^n with positive signs, unlike the conductor sphere, where S2
                        // to S4 are negative.
                        S1 = 0.5 * J1d;
                        S2 = J2d / 4;
                        S3 = J3d / 8;
                        S4 = J4d / 16;

                        if (tB == 0)
                        {
                            if (J1d != 0)
                            {
                                // Solid-sphere coefficient from matching at r = b. Example: with
                                // P[8] = 1 and q1 = 1, the divisor is (2/1 + 1) = 3, so a1 = S1
                                // for b = 1.
                                a1 = 3 * S1 * (b / Bq1) / ((q1 + 1.0) / P[8] + 1);
                                // With P[7] = P[8] = 1, q1 = 1 and the bracket is 3/3 - 1 = 0. So
                                // A0 vanishes when the body's permeability equals the surrounding
                                // one.
                                A0 = S1 * Math.Pow(b, 3) * (3.0 / ((q1 + 1.0) / P[8] + 1) - 1);
                                b1 = 0;
                            }
                            if (J2d != 0)
                            {
                                // With P[7] = P[8] = 1, q2 = 2 and the divisor is 3 + 2 = 5, so a2
                                // = 5·S2·b²/b²/5 = S2. Harmonic n uses (2n + 1), b^n and the
                                // divisor (q_n + 1)/P[8] + n.
                                a2 = 5 * S2 * ((b * b) / Bq2) / ((q2 + 1.0) / P[8] + 2);
                                b2 = 0;
                            }
                            if (J3d != 0)
                            {
                                a3 = 7 * S3 * ((b * b * b) / Bq3) / ((q3 + 1.0) / P[8] + 3);
                                b3 = 0;
                            }
                            if (J4d != 0)
                            {
                                a4 = 9 * S4 * ((b * b * b * b) / Bq4) / ((q4 + 1.0) / P[8] + 4);
                                b4 = 0;
                            }
                        }
                        else
                        {
                            // k1 = muST/u0 equals P[8], and k2 is its inverse.
                            double k1 = muST / u0, k2 = u0 / muST;
                            if (J1d != 0)
                            {
                                // The determinant of the shell matching, written as ratios (tB/b)
                                // so the powers stay bounded when tB < b.
                                Complex Z0 = (q1 + 2 * k1) * (1 + (q1 + 1) * k2) * Complex.Pow(tB / b, 1 - q1)
                                   + (q1 + 1 - 2 * k1) * (1 - q1 * k2) * Complex.Pow(tB / b, 1 + q1 + 1);

                                // With k1 = k2 = 1 and q1 = 1: Z0 = 3·3 + 0 = 9, a1 = 9·S1/9 = S1,
                                // b1 = 0, and A0 = -S1·b³ + S1·b³ = 0. The shell reproduces the
                                // solid no-contrast result.
                                a1 = S1 * 3 * (q1 + 2 * k1) * Complex.Pow(tB, 1 - q1) / Z0;
                                b1 = S1 * 3 * (q1 + 1 - 2 * k1) * Complex.Pow(tB, 1 + q1 + 1) / Z0;
                                A0 = -S1 * Complex.Pow(b, 3.0) + a1 * Complex.Pow(b, q1 + 1 + 1) + b1 * Complex.Pow(b, 1 - q1);
                            }

                            if (J2d != 0)
                            {
                                Complex Z1 = (q2 + 3 * k1) * (2 + (q2 + 1) * k2) * Complex.Pow(tB / b, 2 - q2)
                                   + (q2 + 1 - 3 * k1) * (2 - q2 * k2) * Complex.Pow(tB / b, 2 + q2 + 1);

                                // Harmonic 2 follows the same pattern, with 3·k1, 2 and 5 in place
                                // of 2·k1, 1 and 3. With k1 = 1 and q2 = 2, Z1 = 25 and a2 = S2.
                                // Harmonics 3 and 4 are not solved for a shell.
                                a2 = S2 * 5 * (q2 + 3 * k1) * Complex.Pow(tB, 2 - q2) / Z1;
                                b2 = S2 * 5 * (q2 + 1 - 3 * k1) * Complex.Pow(tB, 2 + q2 + 1) / Z1;
                            }
                        }

                        // r must be strictly positive here, because negative powers of r are taken
                        // below.
                        bool usAndJFlux3 = mu0 != muST && r > 0;
                        // The same radial angular factors as the conductor sphere, declared again
                        // because those are local to case 1.
                        double p2 = 4 - 6 * sinθ * sinθ;
                        double p3 = 20 * Math.Pow(cosθ, 3) - 12 * cosθ;
                        double p4 = (cos2θ + cosθ * cosθ) * (14 * cosθ * cosθ - 6) - 7 * sin2θ * sin2θ;

                        // The interface stress uses the static potentials r^q and r^(-q-1) at the
                        // field radius in place of the Bessel values of geometry 1.
                        if (e == 200 && usAndJFlux3)
                        {
                            if (J1d != 0)
                            {
                                Complex Dq1 = (q1 + 1) * Complex.Pow(r, q1 - 1);
                                // Fθ pairs (q1 + 1)·r^(q1 - 1) with a1 and -q1·r^(-q1 - 2) with
                                // b1. The b term is skipped when b1 is zero.
                                Fθ += -(a1 * Dq1 + (b1 == 0 ? 0 : b1 * (-q1 * Complex.Pow(r, -q1 - 2)))) * sinθ;
                                Complex Br1 = Complex.Pow(r, q1);
                                Fr += (a1 * Br1 + (b1 == 0 ? 0 : b1 * Complex.Pow(r, -q1 - 1))) * (2 * cosθ) / r;
                            }
                            if (J2d != 0)
                            {
                                Complex Dq2 = (q2 + 1) * Complex.Pow(r, q2 - 1);
                                Fθ += -(a2 * Dq2 + (b2 == 0 ? 0 : b2 * (-q2 * Complex.Pow(r, -q2 - 2)))) * sin2θ;
                                Complex Br2 = Complex.Pow(r, q2);
                                Fr += (a2 * Br2 + (b2 == 0 ? 0 : b2 * Complex.Pow(r, -q2 - 1))) * p2 / r;
                            }
                            if (J3d != 0)
                            {
                                Complex Dq3 = (q3 + 1) * Complex.Pow(r, q3 - 1);
                                Fθ += -(a3 * Dq3) * sinθ * (5 * cosθ * cosθ - 1);
                                Complex Br3 = Complex.Pow(r, q3);
                                Fr += a3 * Br3 * p3 / r;
                            }
                            if (J4d != 0)
                            {
                                Complex Dq4 = (q4 + 1) * Complex.Pow(r, q4 - 1);
                                Fθ += -(a4 * Dq4) * sin2θ * (7 * cosθ * cosθ - 3);
                                Complex Br4 = Complex.Pow(r, q4);
                                Fr += a4 * Br4 * p4 / r;
                            }
                            // T1, T2 and dm have the same form as in the conductor sphere. The e =
                            // 200 result multiplies dm by 2π for this geometry.
                            T1 = -(Complex.Conjugate(Fr) * Fθ / mu0).Real;
                            T2 = -(Complex.Conjugate(Fθ) * Fr / muST).Real;
                            dm = -r * (T1 - T2) * sinθ * sinθ;
                        }

                        // Surface values at r = b for the force and the pressure. Br_b and Bθ_b
                        // add every harmonic with a nonzero amplitude.
                        if (e == 2 || e == 3)
                        {
                            if (J1d != 0)
                            {
                                Br_b += (a1 * Bq1 + (b1 == 0 ? 0 : b1 * Complex.Pow(b, -q1 - 1))) * (2 * cosθ) / b;
                                Bθ_b += -(a1 * Qq1 + (b1 == 0 ? 0 : b1 * (-q1 * Complex.Pow(b, -q1 - 2)))) * sinθ;
                            }
                            if (J2d != 0)
                            {
                                Br_b += (a2 * Bq2 + (b2 == 0 ? 0 : b2 * Complex.Pow(b, -q2 - 1))) * p2 / b;
                                Bθ_b += -(a2 * Qq2 + (b2 == 0 ? 0 : b2 * (-q2 * Complex.Pow(b, -q2 - 2)))) * sin2θ;
                            }
                            if (J3d != 0)
                            {
                                Br_b += a3 * Bq3 * p3 / b;
                                Bθ_b += -(a3 * Qq3) * sinθ * (5 * cosθ * cosθ - 1);
                            }
                            if (J4d != 0)
                            {
                                Br_b += a4 * Bq4 * p4 / b;
                                Bθ_b += -(a4 * Qq4) * sin2θ * (7 * cosθ * cosθ - 3);
                            }

                            if (tB > 0)
                            {
                                // Powers at tB for the inner-surface pressure term. All four
                                // harmonics are listed, though a3 and a4 are zero for a shell.
                                Complex Br1v = Complex.Pow(tB, q1), Br2v = Complex.Pow(tB, q2), Br3v = Complex.Pow(tB, q3), Br4v = Complex.Pow(tB, q4);
                                Complex Dq1v = (q1 + 1) * Complex.Pow(tB, q1 - 1), Dq2v = (q2 + 1) * Complex.Pow(tB, q2 - 1), Dq3v = (q3 + 1) * Complex.Pow(tB, q3 - 1), Dq4v = (q4 + 1) * Complex.Pow(tB, q4 - 1);
                                // Inner-surface r^(-q-1) terms. No zero guard is needed, because
                                // this block runs only when tB > 0.
                                Complex Brv1 = Complex.Pow(tB, -q1 - 1), Brv2 = Complex.Pow(tB, -q2 - 1);
                                Complex bBr1v = -q1 * Complex.Pow(tB, -q1 - 2), bBr2v = -q2 * Complex.Pow(tB, -q2 - 2);
                                if (J1d != 0)
                                {
                                    Br_v += (a1 * Br1v + b1 * Brv1) * (2 * cosθ) / tB;
                                    Bθ_v += -(a1 * Dq1v + b1 * bBr1v) * sinθ;
                                }
                                if (J2d != 0)
                                {
                                    Br_v += (a2 * Br2v + b2 * Brv2) * p2 / tB;
                                    Bθ_v += -(a2 * Dq2v + b2 * bBr2v) * sin2θ;
                                }
                                if (J3d != 0)
                                {
                                    Br_v += a3 * Br3v * p3 / tB;
                                    Bθ_v += -(a3 * Dq3v) * sinθ * (5 * cosθ * cosθ - 1);
                                }
                                if (J4d != 0)
                                {
                                    Br_v += a4 * Br4v * p4 / tB;
                                    Bθ_v += -(a4 * Dq4v) * sin2θ * (7 * cosθ * cosθ - 3);
                                }
                            }
                        }
                        if (e == 2)
                        {
                            // energy1 is the magnetic energy density at r = b, with the tangential
                            // part rescaled by u0/muST². The surface-force result adds it with
                            // cosθ.
                            energy1 = 0.5 * (Math.Pow(Complex.Abs(Br_b), 2) / u0 + u0 * Math.Pow(Complex.Abs(Bθ_b / muST), 2));
                        }
                    }
                    else
                    {
                        // Spheroidal branch: r is used as the radial spheroidal coordinate x, and
                        // the functions are associated Legendre functions of argument i·sinh
                        // (prolate when b > f) or cosh.
                        x = r;
                        // These hyperbolic values of the field coordinate x are read only by the
                        // stress term (e = 200).
                        double shx = Math.Sinh(x);
                        double sh2x = Math.Sinh(2 * x);
                        double chx = Math.Cosh(x);
                        double thx = Math.Tanh(x);
                        // For b > f the argument i·sinh(l2) is imaginary. P3 is the ratio that
                        // turns a derivative in x into the normal derivative.
                        Complex P1_n = b > f ? i1 * shl2 : chl2;
                        Complex P2_n = b > f ? i1 * chl2 : shl2;
                        Complex P3_n = b > f ? thl2 : 1 / thl2;
                        P[31] = l2;
                        Complex P1_t = b > f ? i1 * shtB : chtB;
                        Complex P2_t = b > f ? i1 * chtB : shtB;
                        Complex P3_t = b > f ? thtB : 1 / thtB;
                        P[32] = tB;

                        // The orders use muST/muT, equal to P[8]/P[7], just as the sphere uses
                        // muST/mu0.
                        q1 = -0.5 + Math.Sqrt(0.25 + 2 * muST / muT);
                        q2 = -0.5 + Math.Sqrt(0.25 + 6 * muST / muT);
                        q3 = -0.5 + Math.Sqrt(0.25 + 12 * muST / muT);
                        q4 = -0.5 + Math.Sqrt(0.25 + 20 * muST / muT);

                        // Only jp1 gets a new name, because the spheroidal fields use harmonics 1
                        // and 2. jp2 and jp3 reach only S3 and S4.
                        double J2d = jp1;

                        // Integer degree 1 and 2, order 1 functions at the outer surface, for the
                        // source term and the outer Q term.
                        Complex P1_1 = Pνµ(1, 1, P1_n);
                        Complex P1_2 = Pνµ(2, 1, P1_n);
                        Complex dP1_1 = dPνµ(1, 1, P1_n);
                        Complex dP1_2 = dPνµ(2, 1, P1_n);
                        Complex Q1_1 = Qνµ(1, 1, P1_n);
                        Complex Q1_2 = Qνµ(2, 1, P1_n);
                        Complex dQ1_1 = dQνµ(1, 1, P1_n);
                        Complex dQ1_2 = dQνµ(2, 1, P1_n);
                        // The solutions inside use non-integer degrees q. Only the real part of q
                        // is passed, because Pνµ takes a real degree.
                        Complex Pq1 = Pνµ(q1.Real, 1, P1_n);
                        Complex Pq2 = Pνµ(q2.Real, 1, P1_n);
                        Complex dPq1 = dPνµ(q1.Real, 1, P1_n);
                        Complex dPq2 = dPνµ(q2.Real, 1, P1_n);

                        Complex Qq1 = 0, Qq2 = 0, dQq1 = 0, dQq2 = 0;
                        Complex Pt1 = 0, Pt2 = 0, dPt1 = 0, dPt2 = 0, Qt1 = 0, Qt2 = 0, dQt1 = 0, dQt2 = 0;

                        // S1 = e02/2, as for the sphere. S2 is proportional to l1, so it shrinks
                        // as b approaches f.
                        S1 = e02 / 2;
                        // Angular scaling of each source harmonic, with a factor of ±i or ±1 that
                        // depends on the prolate or oblate choice. The divisors 18, 90 and 350
                        // belong to this expansion.
                        S2 = (b > f ? -i1 : Complex.One) * l1 * J2d / 18.0;
                        S3 = (b > f ? -1 : 1) * l1 * l1 * jp2 / 90.0;
                        S4 = (b > f ? i1 : Complex.One) * l1 * l1 * l1 * jp3 / 350.0;

                        // k is the permeability contrast used in the continuity condition for the
                        // normal derivative.
                        double k = u0 / muST;
                        // Solid spheroid. Only A0 and a_n are unknown, and they are written out
                        // directly using the reciprocal determinant D1 or D2.
                        if (tB == 0)
                        {
                            if (e02 != 0)
                            {
                                // D1 is the reciprocal of the determinant of the two matching
                                // equations, one for the value and one for the k-weighted
                                // derivative. If that determinant is zero, A0 and a1 become
                                // infinite or NaN.
                                Complex D1 = 1 / (k * Q1_1 * (P2_n * dPq1 + P3_n * Pq1) - (P2_n * dQ1_1 + P3_n * Q1_1) * Pq1);
                                // A0 is the outer Q amplitude and a1 the inside Pq amplitude. Both
                                // are proportional to S1.
                                A0 = -(D1 * (k * P1_1 * (P2_n * dPq1 + P3_n * Pq1) - (P2_n * dP1_1 + P3_n * P1_1) * Pq1)) * S1;
                                a1 = S1 * D1 * (Q1_1 * (P2_n * dP1_1 + P3_n * P1_1) - (P2_n * dQ1_1 + P3_n * Q1_1) * P1_1);
                            }
                            if (J2d != 0)
                            {
                                // Harmonic 2 uses the same determinant form, with degree 2 outside
                                // and q2 inside. No outer constant is kept for it.
                                Complex D2 = 1 / (k * Q1_2 * (P2_n * dPq2 + P3_n * Pq2) - (P2_n * dQ1_2 + P3_n * Q1_2) * Pq2);
                                a2 = S2 * D2 * (Q1_2 * (P2_n * dP1_2 + P3_n * P1_2) - (P2_n * dQ1_2 + P3_n * Q1_2) * P1_2);
                            }
                        }
                        else
                        {
                            // Shell case: unknowns [A0, a, b, inner coefficient]. The rows are
                            // continuity of the potential and of its scaled derivative at l2, then
                            // at tB. The same matrix is overwritten for each harmonic.
                            Complex[,] Xj = new Complex[4, 4];
                            Complex[] Fj = new Complex[4];
                            if (e02 != 0)
                            {
                                // Outer-surface Q at q1, and all inner-surface values at tB,
                                // needed only by the shell rows.
                                Qq1 = Qνµ(q1.Real, 1, P1_n);
                                dQq1 = dQνµ(q1.Real, 1, P1_n);
                                Pt1 = Pνµ(q1.Real, 1, P1_t);
                                dPt1 = dPνµ(q1.Real, 1, P1_t);
                                Qt1 = Qνµ(q1.Real, 1, P1_t);
                                dQt1 = dQνµ(q1.Real, 1, P1_t);

                                // Pt_1 and dPt_1 are the degree-1 function and its derivative at
                                // tB, for the hollow inside the shell. Its coefficient is the
                                // fourth unknown.
                                Complex Pt_1 = Pνµ(1, 1, P1_t);
                                Complex dPt_1 = dPνµ(1, 1, P1_t);

                                // Row 0 is potential continuity at l2: -A0·Q1_1 + a1·Pq1 + b1·Qq1
                                // = S1·P1_1, with the source on the right.
                                Xj[0, 0] = -Q1_1;
                                Xj[0, 1] = Pq1;
                                Xj[0, 2] = Qq1;
                                Xj[0, 3] = 0;
                                Fj[0] = S1 * P1_1;

                                // Row 1 matches the derivative terms at l2, with k multiplying the
                                // shell side and the source derivative moved to the right with a
                                // minus sign.
                                Xj[1, 0] = P2_n * dQ1_1 + P3_n * Q1_1;
                                Xj[1, 1] = -k * (P2_n * dPq1 + P3_n * Pq1);
                                Xj[1, 2] = -k * (P2_n * dQq1 + P3_n * Qq1);
                                Xj[1, 3] = 0;
                                Fj[1] = -S1 * (P2_n * dP1_1 + P3_n * P1_1);

                                // Rows 2 and 3 repeat the value and derivative conditions at tB
                                // between the shell and the hollow, with no source.
                                Xj[2, 0] = 0;
                                Xj[2, 1] = Pt1;
                                Xj[2, 2] = Qt1;
                                Xj[2, 3] = -Pt_1;
                                Fj[2] = 0;

                                Xj[3, 0] = 0;
                                Xj[3, 1] = -k * (P2_t * dPt1 + P3_t * Pt1);
                                Xj[3, 2] = -k * (P2_t * dQt1 + P3_t * Qt1);
                                Xj[3, 3] = P2_t * dPt_1 + P3_t * Pt_1;
                                Fj[3] = 0;

                                // The fourth solution, the inner-region coefficient, is not used
                                // afterward.
                                Complex[] rxa = forma1.Axb_Gauss(true, Xj, Fj);
                                // Of the four solutions, the first three are kept: the outer
                                // constant and the shell's two coefficients.
                                A0 = rxa[0];
                                a1 = rxa[1];
                                b1 = rxa[2];
                            }
                            if (J2d != 0)
                            {
                                Qq2 = Qνµ(q2.Real, 1, P1_n);
                                dQq2 = dQνµ(q2.Real, 1, P1_n);
                                Pt2 = Pνµ(q2.Real, 1, P1_t);
                                dPt2 = dPνµ(q2.Real, 1, P1_t);
                                Qt2 = Qνµ(q2.Real, 1, P1_t);
                                dQt2 = dQνµ(q2.Real, 1, P1_t);

                                Complex Pt_2 = Pνµ(2, 1, P1_t);
                                Complex dPt_2 = dPνµ(2, 1, P1_t);

                                // Every entry of Xj and Fj is reassigned for harmonic 2, so
                                // nothing from the harmonic-1 system remains.
                                Xj[0, 0] = -Q1_2;
                                Xj[0, 1] = Pq2;
                                Xj[0, 2] = Qq2;
                                Xj[0, 3] = 0;
                                Fj[0] = S2 * P1_2;

                                Xj[1, 0] = P2_n * dQ1_2 + P3_n * Q1_2;
                                Xj[1, 1] = -k * (P2_n * dPq2 + P3_n * Pq2);
                                Xj[1, 2] = -k * (P2_n * dQq2 + P3_n * Qq2);
                                Xj[1, 3] = 0;
                                Fj[1] = -S2 * (P2_n * dP1_2 + P3_n * P1_2);

                                Xj[2, 0] = 0;
                                Xj[2, 1] = Pt2;
                                Xj[2, 2] = Qt2;
                                Xj[2, 3] = -Pt_2;
                                Fj[2] = 0;

                                Xj[3, 0] = 0;
                                Xj[3, 1] = -k * (P2_t * dPt2 + P3_t * Pt2);
                                Xj[3, 2] = -k * (P2_t * dQt2 + P3_t * Qt2);
                                Xj[3, 3] = P2_t * dPt_2 + P3_t * Pt_2;
                                Fj[3] = 0;

                                // For harmonic 2 only a2 and b2 are taken; A0 keeps its value from
                                // harmonic 1.
                                Complex[] rxa = forma1.Axb_Gauss(true, Xj, Fj);
                                a2 = rxa[1];
                                b2 = rxa[2];
                            }
                        }

                        // Angular functions of cosθ for degrees 1 and 2, shared by the stress and
                        // the surface values.
                        Complex Pc1 = Pνµ(1, 1, cosθ);
                        Complex dPc1 = dPνµ(1, 1, cosθ);
                        Complex Pc2 = Pνµ(2, 1, cosθ);
                        Complex dPc2 = dPνµ(2, 1, cosθ);

                        // The spheroidal stress needs differing permeabilities on the two sides
                        // and x ≠ 0.
                        if (e == 200 && muT != muST && x != 0)
                        {
                            // che is the metric factor 1/sqrt(cosh²x - sin²θ) for the prolate
                            // case, or with cos²θ for the oblate case. The argument goes to zero
                            // on the focal ring and makes che infinite there.
                            double che = 1 / Math.Sqrt(chx * chx - ((b > f) ? sinθ * sinθ : cosθ * cosθ));
                            // P1_x, P2_x and P3_x form the same arguments as the surface values,
                            // but at the field coordinate x.
                            Complex P1_x = b > f ? i1 * shx : chx;
                            Complex P2_x = b > f ? i1 * chx : shx;
                            Complex P3_x = b > f ? thx : 1 / thx;
                            Complex Px1 = Pνµ(q1.Real, 1, P1_x);
                            Complex dPx1 = dPνµ(q1.Real, 1, P1_x);
                            Complex Px2 = Pνµ(q2.Real, 1, P1_x);
                            Complex dPx2 = dPνµ(q2.Real, 1, P1_x);
                            Complex Qx1 = 0, dQx1 = 0, Qx2 = 0, dQx2 = 0;
                            if (e02 != 0)
                            {
                                // Qx is evaluated only for a shell; for a solid body b1 is zero
                                // and Qx is left at 0.
                                if (tB > 0)
                                {
                                    Qx1 = Qνµ(q1.Real, 1, P1_x);
                                    dQx1 = dQνµ(q1.Real, 1, P1_x);
                                }
                                // Fη carries the angular factor -sinθ·dPc + cotgθ·Pc, and Fθ the
                                // derivative form in x. Both are scaled by che.
                                Fη += che * (a1 * Px1 + b1 * Qx1) * (-sinθ * dPc1 + cotgθ * Pc1);
                                Fθ += -che * (a1 * (P2_x * dPx1 + P3_x * Px1) + b1 * (P2_x * dQx1 + P3_x * Qx1)) * Pc1;
                            }
                            if (J2d != 0)
                            {
                                if (tB > 0)
                                {
                                    Qx2 = Qνµ(q2.Real, 1, P1_x);
                                    dQx2 = dQνµ(q2.Real, 1, P1_x);
                                }
                                Fη += che * (a2 * Px2 + b2 * Qx2) * (-sinθ * dPc2 + cotgθ * Pc2);
                                Fθ += -che * (a2 * (P2_x * dPx2 + P3_x * Px2) + b2 * (P2_x * dQx2 + P3_x * Qx2)) * Pc2;
                            }
                            // T3 and T4 are the cross products divided by muT and muST, the
                            // spheroidal counterparts of T1 and T2.
                            T3 = -(Complex.Conjugate(Fη) * Fθ / muT).Real;
                            T4 = -(Complex.Conjugate(Fθ) * Fη / muST).Real;
                            // The spheroidal surface element written in x and θ. Its form differs
                            // between the prolate and oblate cases.
                            dm = -0.25 * (T3 - T4) * l1 * l1 * (b > f ? (sh2x * sh2x * sinθ * sinθ - sin2θ * sin2θ * chx * chx) / (chx * chx - sinθ * sinθ) : sh2x * sin2θ);
                        }
                        if (e == 2 || e == 3)
                        {
                            // The metric factor che is taken at the outer coordinate l2 instead of
                            // at x.
                            double che = 1 / Math.Sqrt(chl2 * chl2 - ((b > f) ? sinθ * sinθ : cosθ * cosθ));
                            if (e02 != 0)
                            {
                                if (tB > 0)
                                {
                                    Qq1 = Qνµ(q1.Real, 1, P1_n);
                                    dQq1 = dQνµ(q1.Real, 1, P1_n);
                                }
                                // Ur and Uθ are the outer-surface components for force and
                                // pressure, built like Fη and Fθ but at l2 with Pq and Qq. Qq1 and
                                // dQq1 are recomputed for a shell.
                                Ur += che * (a1 * Pq1 + b1 * Qq1) * (-sinθ * dPc1 + cotgθ * Pc1);
                                Uθ += -che * (a1 * (P2_n * dPq1 + P3_n * Pq1) + b1 * (P2_n * dQq1 + P3_n * Qq1)) * Pc1;
                            }
                            if (J2d != 0)
                            {
                                if (tB > 0)
                                {
                                    Qq2 = Qνµ(q2.Real, 1, P1_n);
                                    dQq2 = dQνµ(q2.Real, 1, P1_n);
                                }
                                Ur += che * (a2 * Pq2 + b2 * Qq2) * (-sinθ * dPc2 + cotgθ * Pc2);
                                Uθ += -che * (a2 * (P2_n * dPq2 + P3_n * Pq2) + b2 * (P2_n * dQq2 + P3_n * Qq2)) * Pc2;
                            }
                            // Inner-surface fields for the pressure output. The shared names Bθ_v
                            // and Urv carry them to the result below.
                            if (tB > 0)
                            {
                                // ch1 is the metric factor at the inner coordinate tB.
                                double ch1 = 1 / Math.Sqrt(chtB * chtB - ((b > f) ? sinθ * sinθ : cosθ * cosθ));
                                Pt1 = Pνµ(q1.Real, 1, P1_t);
                                Pt2 = Pνµ(q2.Real, 1, P1_t);
                                dPt1 = dPνµ(q1.Real, 1, P1_t);
                                dPt2 = dPνµ(q2.Real, 1, P1_t);
                                Qt1 = Qνµ(q1.Real, 1, P1_t);
                                Qt2 = Qνµ(q2.Real, 1, P1_t);
                                dQt1 = dQνµ(q1.Real, 1, P1_t);
                                dQt2 = dQνµ(q2.Real, 1, P1_t);
                                if (e02 != 0)
                                {
                                    Urv += ch1 * (a1 * Pt1 + b1 * Qt1) * (-sinθ * dPc1 + cotgθ * Pc1);
                                    Bθ_v += -ch1 * (a1 * (P2_t * dPt1 + P3_t * Pt1) + b1 * (P2_t * dQt1 + P3_t * Qt1)) * Pc1;
                                }
                                if (J2d != 0)
                                {
                                    Urv += ch1 * (a2 * Pt2 + b2 * Qt2) * (-sinθ * dPc2 + cotgθ * Pc2);
                                    Bθ_v += -ch1 * (a2 * (P2_t * dPt2 + P3_t * Pt2) + b2 * (P2_t * dQt2 + P3_t * Qt2)) * Pc2;
                                }
                            }
                        }
                        if (e == 2)
                        {
                            // energy2 is the spheroidal counterpart of energy1, built from Ur and
                            // Uθ at l2.
                            energy2 = 0.5 * (Math.Pow(Complex.Abs(Ur), 2) / u0 + u0 * Math.Pow(Complex.Abs(Uθ / muST), 2));
                        }
                    }
                    break;

                // Electrostatic case (geometry 3). It mirrors geometry 2, with permittivities in
                // place of permeabilities and P[3] as the first source.
                case 3:
                    if (l1 == 0)
                    {
                        // The orders come from epsIOS/eps0. With P[13] equal to P[5] they are 1,
                        // 2, 3 and 4.
                        q1 = -0.5 + Math.Sqrt(0.25 + 2 * epsIOS / eps0);
                        q2 = -0.5 + Math.Sqrt(0.25 + 6 * epsIOS / eps0);
                        q3 = -0.5 + Math.Sqrt(0.25 + 12 * epsIOS / eps0);
                        q4 = -0.5 + Math.Sqrt(0.25 + 20 * epsIOS / eps0);
                        // J1d reads P[3] directly, the same value as e02.
                        double J1d = P[3], J2d = jp1, J3d = jp2, J4d = jp3;
                        Complex Bq1 = Complex.Pow(b, q1), Bq2 = Complex.Pow(b, q2), Bq3 = Complex.Pow(b, q3), Bq4 = Complex.Pow(b, q4);
                        // Dq_n = q·b^(q-1) is the radial derivative of b^q, and Dn_n that of
                        // b^(-q-1). The surface fields use both.
                        Complex Dq1 = q1 * Complex.Pow(b, q1 - 1), Dq2 = q2 * Complex.Pow(b, q2 - 1), Dq3 = q3 * Complex.Pow(b, q3 - 1), Dq4 = q4 * Complex.Pow(b, q4 - 1);
                        Complex Bn1 = Complex.Pow(b, -q1 - 1), Bn2 = Complex.Pow(b, -q2 - 1), Bn3 = Complex.Pow(b, -q3 - 1), Bn4 = Complex.Pow(b, -q4 - 1);
                        Complex Dn1 = (-q1 - 1) * Complex.Pow(b, -q1 - 2), Dn2 = (-q2 - 1) * Complex.Pow(b, -q2 - 2), Dn3 = (-q3 - 1) * Complex.Pow(b, -q3 - 2), Dn4 = (-q4 - 1) * Complex.Pow(b, -q4 - 2);
                        // S_n = -J/n: -J1d, -J2d/2, -J3d/3 and -J4d/4.
                        S1 = -J1d;
                        S2 = -J2d / 2;
                        S3 = -J3d / 3;
                        S4 = -J4d / 4;

                        if (tB == 0)
                        {
                            if (J1d != 0)
                            {
                                // Solid dielectric sphere: the divisor ε_r·q + n + 1. Example:
                                // with ε_r = 1 and q1 = 1, the divisor is 3, so a1 = S1·b^0 = S1
                                // for b = 1.
                                a1 = 3 * S1 * (b / Bq1) / (P[5] * q1 + 2);
                                // The b_n are not assigned here and keep their initial zero. With
                                // ε_r = 1 and q1 = 1 the bracket is 3/3 - 1 = 0, so A0 vanishes.
                                A0 = S1 * b * b * b * (3.0 / (P[5] * q1 + 2) - 1);
                            }
                            if (J2d != 0)
                            {
                                // With P[5] = 1 and q2 = 2 the divisor is 2 + 3 = 5, so a2 = S2.
                                // Harmonic n uses (2n + 1), b^n and the divisor P[5]·q_n + n + 1.
                                a2 = 5 * S2 * ((b * b) / Bq2) / (P[5] * q2 + 3);
                            }
                            if (J3d != 0)
                            {
                                a3 = 7 * S3 * ((b * b * b) / Bq3) / (P[5] * q3 + 4);
                            }
                            if (J4d != 0)
                            {
                                a4 = 9 * S4 * ((b * b * b * b) / Bq4) / (P[5] * q4 + 5);
                            }
                        }
                        else
                        {
                            if (J1d != 0)
                            {
                                // For example, with eps0 = epsIOS = e0 (P[5] = P[13] = 1), c1 = 4
                                // and q1 = 1. Then Z1 = 2·(0·(tB/b)² - 9·b/tB) = -18·b/tB.
                                double c1 = (e0 / eps0 + epsIOS / e0) * 2;
                                // Shell determinant for the first harmonic, written with ratios
                                // tB/b. c1 combines the contrasts of the two permittivities.
                                Complex Z1 = 2 * ((c1 - (2 * q1 + 1) * 1 - q1) * Math.Pow(tB / b, 1 + q1.Real) - (c1 + 3 * q1 + 1 + 1) * Math.Pow(tB / b, 1 - q1.Real - 1));

                                // Continuing that example: a1 = -18·S1·b/Z1/tB = S1, and b1 = 0
                                // because q1 - e0/eps0 = 0. A0 = (S1·b³ - S1·b³)/2 = 0, matching
                                // the solid sphere with no contrast.
                                a1 = -2 * S1 * 3 * b * (q1 + 1 + 1.0 * e0 / eps0) / Z1 / Math.Pow(tB, q1.Real + 1 - 1);
                                b1 = -2 * S1 * 3 * b * (q1 - 1.0 * e0 / eps0) / Z1 / Math.Pow(tB, -q1.Real - 1);
                                A0 = (S1 * 1 * Math.Pow(b, 3) - a1 * (eps0 / e0) * q1 * Math.Pow(b, 1 + q1.Real + 1) + b1 * (eps0 / e0) * (q1 + 1) * Math.Pow(b, 1 - q1.Real)) / 2;
                            }
                            if (J2d != 0)
                            {
                                // Harmonic 2 follows the same form, with c2 = 6·(…) and the
                                // factors 3 and 5. Harmonics 3 and 4 are not solved for a shell,
                                // so a3 and a4 stay zero.
                                double c2 = (e0 / eps0 + epsIOS / e0) * 6;
                                Complex Z2 = 3 * ((c2 - (2 * q2 + 1) * 2 - q2) * Math.Pow(tB / b, 2 + q2.Real) - (c2 + 5 * q2 + 2 + 1) * Math.Pow(tB / b, 2 - q2.Real - 1));

                                a2 = -3 * S2 * 5 * b * (q2 + 1 + 2.0 * e0 / eps0) / Z2 / Math.Pow(tB, q2.Real + 1 - 2);
                                b2 = -3 * S2 * 5 * b * (q2 - 2.0 * e0 / eps0) / Z2 / Math.Pow(tB, -q2.Real - 2);
                            }
                        }

                        // t2, t3 and t4 are the θ-derivatives of the Legendre polynomials P2 to P4
                        // in cosθ.
                        double t2 = -1.5 * sin2θ;
                        double t3 = -7.5 * cosθ * cosθ * sinθ + 1.5 * sinθ;
                        double t4 = -17.5 * cosθ * cosθ * cosθ * sinθ + 7.5 * cosθ * sinθ;

                        // The stress at the interface is computed only when the permittivities
                        // differ and r > 0.
                        if (e == 200 && eps0 != epsIOS && r > 0)
                        {
                            // Powers of r and their radial derivatives for both solutions of every
                            // harmonic, needed only by the stress.
                            Complex Rq1 = Complex.Pow(r, q1), Rq2 = Complex.Pow(r, q2), Rq3 = Complex.Pow(r, q3), Rq4 = Complex.Pow(r, q4);
                            Complex dRq1 = q1 * Complex.Pow(r, q1 - 1), dRq2 = q2 * Complex.Pow(r, q2 - 1), dRq3 = q3 * Complex.Pow(r, q3 - 1), dRq4 = q4 * Complex.Pow(r, q4 - 1);
                            Complex Rn1 = Complex.Pow(r, -q1 - 1), Rn2 = Complex.Pow(r, -q2 - 1), Rn3 = Complex.Pow(r, -q3 - 1), Rn4 = Complex.Pow(r, -q4 - 1);
                            Complex dRn1 = (-q1 - 1) * Complex.Pow(r, -q1 - 2), dRn2 = (-q2 - 1) * Complex.Pow(r, -q2 - 2), dRn3 = (-q3 - 1) * Complex.Pow(r, -q3 - 2), dRn4 = (-q4 - 1) * Complex.Pow(r, -q4 - 2);
                            if (J1d != 0)
                            {
                                // Gr is minus the radial derivative of the potential times
                                // P_n(cosθ), and Gθ is minus the potential times dP_n/dθ over r.
                                // Harmonic 1 uses P1 = cosθ and -sinθ.
                                Gr += -(a1 * dRq1 + (b1 == 0 ? 0 : b1 * dRn1)) * cosθ;
                                Gθ += -(a1 * Rq1 + (b1 == 0 ? 0 : b1 * Rn1)) * (-sinθ) / r;
                            }
                            if (J2d != 0)
                            {
                                Gr += -(a2 * dRq2 + (b2 == 0 ? 0 : b2 * dRn2)) * (1.5 * cosθ * cosθ - 0.5);
                                Gθ += -(a2 * Rq2 + (b2 == 0 ? 0 : b2 * Rn2)) * t2 / r;
                            }
                            if (J3d != 0)
                            {
                                Gr += -(a3 * dRq3 + (b3 == 0 ? 0 : b3 * dRn3)) * (2.5 * cosθ * cosθ * cosθ - 1.5 * cosθ);
                                Gθ += -(a3 * Rq3 + (b3 == 0 ? 0 : b3 * Rn3)) * t3 / r;
                            }
                            if (J4d != 0)
                            {
                                Gr += -(a4 * dRq4 + (b4 == 0 ? 0 : b4 * dRn4)) * (35 * cosθ * cosθ * cosθ * cosθ - 30 * cosθ * cosθ + 3) / 8.0;
                                Gθ += -(a4 * Rq4 + (b4 == 0 ? 0 : b4 * Rn4)) * t4 / r;
                            }
                            // Dr is scaled by eps0 and Dθ by epsIOS. T2 divides its product by
                            // epsIOS and T1 by eps0, and dm weights the difference by r·sin²θ.
                            Dr = eps0 * Gr;
                            Dθ = epsIOS * Gθ;
                            T2 = -(Complex.Conjugate(Dθ) * Dr / epsIOS).Real;
                            T1 = -(Complex.Conjugate(Dr) * Dθ / eps0).Real;
                            dm = -r * (T1 - T2) * sinθ * sinθ;
                        }

                        if (e == 2 || e == 3)
                        {
                            if (J1d != 0)
                            {
                                // Vr and Vθ are the surface fields at r = b, scaled by eps0 and
                                // epsIOS in the same way as Dr and Dθ.
                                Vr += -eps0 * (a1 * Dq1 + (b1 == 0 ? 0 : b1 * Dn1)) * cosθ;
                                Vθ += -epsIOS * (a1 * Bq1 + (b1 == 0 ? 0 : b1 * Bn1)) * (-sinθ) / b;
                            }
                            if (J2d != 0)
                            {
                                Vr += -eps0 * (a2 * Dq2 + (b2 == 0 ? 0 : b2 * Dn2)) * (1.5 * cosθ * cosθ - 0.5);
                                Vθ += -epsIOS * (a2 * Bq2 + (b2 == 0 ? 0 : b2 * Bn2)) * t2 / b;
                            }
                            if (J3d != 0)
                            {
                                Vr += -eps0 * (a3 * Dq3 + (b3 == 0 ? 0 : b3 * Dn3)) * (2.5 * cosθ * cosθ * cosθ - 1.5 * cosθ);
                                Vθ += -epsIOS * (a3 * Bq3 + (b3 == 0 ? 0 : b3 * Bn3)) * t3 / b;
                            }
                            if (J4d != 0)
                            {
                                Vr += -eps0 * (a4 * Dq4 + (b4 == 0 ? 0 : b4 * Dn4)) * (35 * cosθ * cosθ * cosθ * cosθ - 30 * cosθ * cosθ + 3) / 8.0;
                                Vθ += -epsIOS * (a4 * Bq4 + (b4 == 0 ? 0 : b4 * Bn4)) * t4 / b;
                            }

                            if (tB > 0)
                            {
                                // Powers at tB and their derivatives for the shell's inner-surface
                                // pressure term.
                                Complex Br1v = Complex.Pow(tB, q1), Br2v = Complex.Pow(tB, q2), Br3v = Complex.Pow(tB, q3), Br4v = Complex.Pow(tB, q4);
                                Complex Dq1v = q1 * Complex.Pow(tB, q1 - 1), Dq2v = q2 * Complex.Pow(tB, q2 - 1), Dq3v = q3 * Complex.Pow(tB, q3 - 1), Dq4v = q4 * Complex.Pow(tB, q4 - 1);
                                Complex Brv1 = Complex.Pow(tB, -q1 - 1), Brv2 = Complex.Pow(tB, -q2 - 1), Brv3 = Complex.Pow(tB, -q3 - 1), Brv4 = Complex.Pow(tB, -q4 - 1);
                                Complex bBr1v = (-q1 - 1) * Complex.Pow(tB, -q1 - 2), bBr2v = (-q2 - 1) * Complex.Pow(tB, -q2 - 2), bBr3v = (-q3 - 1) * Complex.Pow(tB, -q3 - 2), bBr4v = (-q4 - 1) * Complex.Pow(tB, -q4 - 2);
                                if (J1d != 0)
                                {
                                    Vrv += -eps0 * (a1 * Dq1v + (b1 == 0 ? 0 : b1 * bBr1v)) * cosθ;
                                    Vθv += -epsIOS * (a1 * Br1v + (b1 == 0 ? 0 : b1 * Brv1)) * (-sinθ) / tB;
                                }
                                if (J2d != 0)
                                {
                                    Vrv += -eps0 * (a2 * Dq2v + (b2 == 0 ? 0 : b2 * bBr2v)) * (1.5 * cosθ * cosθ - 0.5);
                                    Vθv += -epsIOS * (a2 * Br2v + (b2 == 0 ? 0 : b2 * Brv2)) * t2 / tB;
                                }
                                if (J3d != 0)
                                {
                                    Vrv += -eps0 * (a3 * Dq3v + (b3 == 0 ? 0 : b3 * bBr3v)) * (2.5 * cosθ * cosθ * cosθ - 1.5 * cosθ);
                                    Vθv += -epsIOS * (a3 * Br3v + (b3 == 0 ? 0 : b3 * Brv3)) * t3 / tB;
                                }
                                if (J4d != 0)
                                {
                                    Vrv += -eps0 * (a4 * Dq4v + (b4 == 0 ? 0 : b4 * bBr4v)) * (35 * cosθ * cosθ * cosθ * cosθ - 30 * cosθ * cosθ + 3) / 8.0;
                                    Vθv += -epsIOS * (a4 * Br4v + (b4 == 0 ? 0 : b4 * Brv4)) * t4 / tB;
                                }
                            }
                        }

                        if (e == 2)
                        {
                            // This energy1 is electric: |Vr|²/e0 plus e0·|Vθ/epsIOS|², the
                            // counterpart of the magnetic form in geometry 2.
                            energy1 = 0.5 * (Math.Pow(Complex.Abs(Vr), 2) / e0 + e0 * Math.Pow(Complex.Abs(Vθ / epsIOS), 2));
                        }
                    }
                    else
                    {
                        // Electrostatic spheroid. Order-0 functions and integer-degree Pn and Qn
                        // replace the order-1 functions of geometry 2, and no P3 factor is formed.
                        x = r;
                        double shx = Math.Sinh(x);
                        double sh2x = Math.Sinh(2 * x);
                        double chx = Math.Cosh(x);

                        Complex P1_n = (b > f) ? i1 * shl2 : chl2;
                        Complex P2_n = (b > f) ? i1 * chl2 : shl2;

                        P[31] = l2;

                        Complex P1_t = (b > f) ? i1 * shtB : chtB;
                        Complex P2_t = (b > f) ? i1 * chtB : shtB;

                        P[32] = tB;

                        // The orders come from epsIOS/epsT, where epsT equals eps, the body's
                        // permittivity.
                        q1 = -0.5 + Math.Sqrt(0.25 + 2 * epsIOS / epsT);
                        q2 = -0.5 + Math.Sqrt(0.25 + 6 * epsIOS / epsT);
                        q3 = -0.5 + Math.Sqrt(0.25 + 12 * epsIOS / epsT);
                        q4 = -0.5 + Math.Sqrt(0.25 + 20 * epsIOS / epsT);

                        double J1d = P[3], J2d = jp1, J3d = jp2, J4d = jp3;

                        // D_n are reciprocal determinants and R_n reflection ratios for a solid
                        // body. Both are computed for each nonzero harmonic, and R1 and R2 also
                        // rescale the shell solutions.
                        Complex D1 = 0, D2 = 0, D3 = 0, D4 = 0;
                        Complex R1 = 0, R2 = 0, R3 = 0, R4 = 0;

                        // Integer-degree functions and derivatives at the outer surface for
                        // degrees 1 to 4, plus order-0 functions of the non-integer orders q1 to
                        // q4 for the inside.
                        Complex Pn1 = Pn(1, P1_n), Pn2 = Pn(2, P1_n), Pn3 = Pn(3, P1_n), Pn4 = Pn(4, P1_n);
                        Complex dPn1 = dPn(1, P1_n), dPn2 = dPn(2, P1_n), dPn3 = dPn(3, P1_n), dPn4 = dPn(4, P1_n);
                        Complex Qn1 = Qn(1, P1_n), Qn2 = Qn(2, P1_n), Qn3 = Qn(3, P1_n), Qn4 = Qn(4, P1_n);
                        Complex dQn1 = dQn(1, P1_n), dQn2 = dQn(2, P1_n), dQn3 = dQn(3, P1_n), dQn4 = dQn(4, P1_n);
                        Complex Pq1 = Pνµ(q1.Real, 0, P1_n), Pq2 = Pνµ(q2.Real, 0, P1_n), Pq3 = Pνµ(q3.Real, 0, P1_n), Pq4 = Pνµ(q4.Real, 0, P1_n);
                        Complex dPq1 = dPνµ(q1.Real, 0, P1_n), dPq2 = dPνµ(q2.Real, 0, P1_n), dPq3 = dPνµ(q3.Real, 0, P1_n), dPq4 = dPνµ(q4.Real, 0, P1_n);

                        Complex Qq1 = 0, Qq2 = 0, dQq1 = 0, dQq2 = 0;
                        Complex Pt1 = 0, Pt2 = 0, dPt1 = 0, dPt2 = 0, Qt1 = 0, Qt2 = 0, dQt1 = 0, dQt2 = 0;

                        // k is the relative permittivity of the body.
                        double k = epsT / e0;

                        if (J1d != 0)
                        {
                            // D1 is the reciprocal determinant of the value condition and the
                            // k-weighted derivative condition. R1 is the ratio of the outer Q term
                            // to the source term for harmonic 1.
                            D1 = 1 / (k * dPq1 * Qn1 - Pq1 * dQn1);
                            R1 = D1 * (k * dPq1 * Pn1 - Pq1 * dPn1);
                            // The factor 1 - (π/2)·i·R scales the source down by the reaction of
                            // the body.
                            S1 = (b > f ? i1 : Complex.One) * J1d / (1 - 0.5 * π * i1 * R1);
                        }
                        if (J2d != 0)
                        {
                            D2 = 1 / (k * dPq2 * Qn2 - Pq2 * dQn2);
                            R2 = D2 * (k * dPq2 * Pn2 - Pq2 * dPn2);
                            // S2 to S4 scale with l1, l1² and l1³, are divided by 3, 7.5 and 17.5,
                            // and are each reduced by their own reaction factor.
                            S2 = l1 * J2d / (1 - 0.5 * π * i1 * R2) / 3;
                        }
                        if (J3d != 0)
                        {
                            D3 = 1 / (k * dPq3 * Qn3 - Pq3 * dQn3);
                            R3 = D3 * (k * dPq3 * Pn3 - Pq3 * dPn3);
                            S3 = (b > f ? -i1 : Complex.One) * l1 * l1 * J3d / (1 - 0.5 * π * i1 * R3) / 7.5;
                        }
                        if (J4d != 0)
                        {
                            D4 = 1 / (k * dPq4 * Qn4 - Pq4 * dQn4);
                            R4 = D4 * (k * dPq4 * Pn4 - Pq4 * dPn4);
                            S4 = (b > f ? -1 : 1) * l1 * l1 * l1 * J4d / (1 - 0.5 * π * i1 * R4) / 17.5;
                        }

                        if (tB == 0)
                        {
                            if (J1d != 0)
                            {
                                // For a solid body A0 is -R1·S1 and a1 is the inside amplitude,
                                // while the b_n are set to zero.
                                A0 = -R1 * S1;
                                a1 = S1 * D1 * (dPn1 * Qn1 - Pn1 * dQn1);
                                b1 = 0;
                            }
                            if (J2d != 0)
                            {
                                a2 = S2 * D2 * (dPn2 * Qn2 - Pn2 * dQn2);
                                b2 = 0;
                            }
                            if (J3d != 0)
                            {
                                a3 = S3 * D3 * (dPn3 * Qn3 - Pn3 * dQn3);
                                b3 = 0;
                            }
                            if (J4d != 0)
                            {
                                a4 = S4 * D4 * (dPn4 * Qn4 - Pn4 * dQn4);
                                b4 = 0;
                            }
                        }
                        else
                        {
                            // Shell system for the electrostatic spheroid: continuity of the
                            // derivative and of the potential at l2 and at tB. The unknowns are
                            // ordered as in the magnetic case.
                            Complex[,] Xj = new Complex[4, 4];
                            Complex[] Fj = new Complex[4];
                            if (J1d != 0)
                            {
                                Qq1 = Qνµ(q1.Real, 0, P1_n);
                                dQq1 = dQνµ(q1.Real, 0, P1_n);
                                Pt1 = Pνµ(q1.Real, 0, P1_t);
                                dPt1 = dPνµ(q1.Real, 0, P1_t);
                                Qt1 = Qνµ(q1.Real, 0, P1_t);
                                dQt1 = dQνµ(q1.Real, 0, P1_t);

                                // Row 0 matches the k-weighted derivatives at l2 and row 1 the
                                // potentials, the reverse of the magnetic order. Rows 2 and 3 do
                                // the same at tB, with the hollow's degree-1 function in the last
                                // column.
                                Xj[0, 0] = -dQn1;
                                Xj[0, 1] = k * dPq1;
                                Xj[0, 2] = k * dQq1;
                                Xj[0, 3] = 0;
                                Fj[0] = S1 * dPn1;

                                Xj[1, 0] = -Qn1;
                                Xj[1, 1] = Pq1;
                                Xj[1, 2] = Qq1;
                                Xj[1, 3] = 0;
                                Fj[1] = S1 * Pn1;

                                Xj[2, 0] = 0;
                                Xj[2, 1] = k * dPt1;
                                Xj[2, 2] = k * dQt1;
                                Xj[2, 3] = -dPn(1, P1_t);
                                Fj[2] = 0;

                                Xj[3, 0] = 0;
                                Xj[3, 1] = Pt1;
                                Xj[3, 2] = Qt1;
                                Xj[3, 3] = -Pn(1, P1_t);
                                Fj[3] = 0;

                                // rxa holds [A0, a1, b1, inner coefficient] for the source S1
                                // before rescaling.
                                Complex[] rxa = forma1.Axb_Gauss(true, Xj, Fj);
                                // The source is rescaled with the shell's own reaction
                                // Rsh = -rxa[0]/S1 in place of the solid body's R1.
                                Complex c1x = (1 - 0.5 * π * i1 * R1) / (1 + 0.5 * π * i1 * rxa[0] / S1);
                                // All three kept solutions are multiplied by the same c1x, so the
                                // outer constant and the shell coefficients share the rescaled
                                // source.
                                A0 = rxa[0] * c1x;
                                a1 = rxa[1] * c1x;
                                b1 = rxa[2] * c1x;
                            }
                            if (J2d != 0)
                            {
                                Qq2 = Qνµ(q2.Real, 0, P1_n);
                                dQq2 = dQνµ(q2.Real, 0, P1_n);
                                Pt2 = Pνµ(q2.Real, 0, P1_t);
                                dPt2 = dPνµ(q2.Real, 0, P1_t);
                                Qt2 = Qνµ(q2.Real, 0, P1_t);
                                dQt2 = dQνµ(q2.Real, 0, P1_t);

                                Xj[0, 0] = -dQn2;
                                Xj[0, 1] = k * dPq2;
                                Xj[0, 2] = k * dQq2;
                                Xj[0, 3] = 0;
                                Fj[0] = S2 * dPn2;

                                Xj[1, 0] = -Qn2;
                                Xj[1, 1] = Pq2;
                                Xj[1, 2] = Qq2;
                                Xj[1, 3] = 0;
                                Fj[1] = S2 * Pn2;

                                Xj[2, 0] = 0;
                                Xj[2, 1] = k * dPt2;
                                Xj[2, 2] = k * dQt2;
                                Xj[2, 3] = -dPn(2, P1_t);
                                Fj[2] = 0;

                                Xj[3, 0] = 0;
                                Xj[3, 1] = Pt2;
                                Xj[3, 2] = Qt2;
                                Xj[3, 3] = -Pn(2, P1_t);
                                Fj[3] = 0;

                                Complex[] rxa = forma1.Axb_Gauss(true, Xj, Fj);
                                // Likewise with Rsh = -rxa[0]/S2 in place of R2.
                                Complex c2x = (1 - 0.5 * π * i1 * R2) / (1 + 0.5 * π * i1 * rxa[0] / S2);
                                // Only a2 and b2 are kept, so A0 keeps its harmonic-1 value.
                                a2 = rxa[1] * c2x;
                                b2 = rxa[2] * c2x;
                            }
                        }

                        // The stress needs differing permittivities on the two sides and x > 0.
                        bool usAndJFlux1 = epsT != epsIOS && x > 0;

                        if (e == 200 && usAndJFlux1)
                        {
                            // che is taken at the field coordinate x, as in geometry 2.
                            double che = 1 / Math.Sqrt(chx * chx - ((b > f) ? sinθ * sinθ : cosθ * cosθ));
                            Complex P1_x = (b > f) ? i1 * shx : chx;
                            Complex P2_x = (b > f) ? i1 * chx : shx;

                            // Order-0 values and derivatives at x for all four orders. Harmonics 3
                            // and 4 have no Q term.
                            Complex Px1 = Pνµ(q1.Real, 0, P1_x);
                            Complex Px2 = Pνµ(q2.Real, 0, P1_x);
                            Complex Px3 = Pνµ(q3.Real, 0, P1_x);
                            Complex Px4 = Pνµ(q4.Real, 0, P1_x);
                            Complex dPx1 = dPνµ(q1.Real, 0, P1_x);
                            Complex dPx2 = dPνµ(q2.Real, 0, P1_x);
                            Complex dPx3 = dPνµ(q3.Real, 0, P1_x);
                            Complex dPx4 = dPνµ(q4.Real, 0, P1_x);

                            if (J1d != 0)
                            {
                                // Gq combines the derivative in x with Pn(cosθ), and Gθ combines
                                // the value with dPn(cosθ). Both are scaled by che.
                                Gq += -P2_x * che * (a1 * dPx1 + (b1 == 0 ? 0 : b1 * dQνµ(q1.Real, 0, P1_x))) * Pn(1, cosθ);
                                Gθ += (sinθ * che) * (a1 * Px1 + (b1 == 0 ? 0 : b1 * Qνµ(q1.Real, 0, P1_x))) * dPn(1, cosθ);
                            }
                            if (J2d != 0)
                            {
                                Gq += -P2_x * che * (a2 * dPx2 + (b2 == 0 ? 0 : b2 * dQνµ(q2.Real, 0, P1_x))) * Pn(2, cosθ);
                                Gθ += (sinθ * che) * (a2 * Px2 + (b2 == 0 ? 0 : b2 * Qνµ(q2.Real, 0, P1_x))) * dPn(2, cosθ);
                            }
                            if (J3d != 0)
                            {
                                Gq += -P2_x * che * a3 * dPx3 * Pn(3, cosθ);
                                Gθ += (sinθ * che) * a3 * Px3 * dPn(3, cosθ);
                            }
                            if (J4d != 0)
                            {
                                Gq += -P2_x * che * a4 * dPx4 * Pn(4, cosθ);
                                Gθ += (sinθ * che) * a4 * Px4 * dPn(4, cosθ);
                            }

                            // Dq uses the body permittivity epsT and Dθ the outside one. T3 and T4
                            // then pair them as T1 and T2 do for the sphere.
                            Dq = epsT * Gq;
                            Dθ = epsIOS * Gθ;
                            T3 = -(Complex.Conjugate(Dq) * Dθ / epsT).Real;
                            T4 = -(Complex.Conjugate(Dθ) * Dq / epsIOS).Real;
                            dm = -(T3 - T4) * l1 * l1 * (b > f ? (sh2x * sh2x * sinθ * sinθ - sin2θ * sin2θ * chx * chx) / 4 / (chx * chx - sinθ * sinθ) : 0.25 * sh2x * sin2θ);
                        }
                        if (e == 2 || e == 3)
                        {
                            // Surface fields at l2 for the force and the pressure, with che taken
                            // at the outer coordinate.
                            double che = 1 / Math.Sqrt(chl2 * chl2 - ((b > f) ? sinθ * sinθ : cosθ * cosθ));
                            if (J1d != 0)
                            {
                                // Wr uses the body permittivity and Wθ the outside one. Qq1 and
                                // dQq1 hold values only after the shell branch, and for a solid
                                // body b1 is zero.
                                Wr += -epsT * P2_n * che * (a1 * dPq1 + (b1 == 0 ? 0 : b1 * dQq1)) * Pn(1, cosθ);
                                Wθ += epsIOS * ((sinθ * che) * (a1 * Pq1 + (b1 == 0 ? 0 : b1 * Qq1)) * dPn(1, cosθ));
                            }
                            if (J2d != 0)
                            {
                                Wr += -epsT * P2_n * che * (a2 * dPq2 + (b2 == 0 ? 0 : b2 * dQq2)) * Pn(2, cosθ);
                                Wθ += epsIOS * ((sinθ * che) * (a2 * Pq2 + (b2 == 0 ? 0 : b2 * Qq2)) * dPn(2, cosθ));
                            }
                            if (J3d != 0)
                            {
                                Wr += -epsT * P2_n * che * a3 * dPq3 * Pn(3, cosθ);
                                Wθ += epsIOS * ((sinθ * che) * a3 * Pq3 * dPn(3, cosθ));
                            }
                            if (J4d != 0)
                            {
                                Wr += -epsT * P2_n * che * a4 * dPq4 * Pn(4, cosθ);
                                Wθ += epsIOS * ((sinθ * che) * a4 * Pq4 * dPn(4, cosθ));
                            }

                            if (tB > 0)
                            {
                                // ch1 is the metric factor at tB for the inner-surface terms.
                                double ch1 = 1 / Math.Sqrt(chtB * chtB - ((b > f) ? sinθ * sinθ : cosθ * cosθ));
                                if (J1d != 0)
                                {
                                    // The inner normal component goes to Wrv and the tangential
                                    // one to Vθv, which the pressure result reads.
                                    Wrv += -epsT * P2_t * ch1 * (a1 * dPt1 + (b1 == 0 ? 0 : b1 * dQt1)) * Pn(1, cosθ);
                                    Vθv += epsIOS * ((sinθ * ch1) * (a1 * Pt1 + (b1 == 0 ? 0 : b1 * Qt1)) * dPn(1, cosθ));
                                }
                                if (J2d != 0)
                                {
                                    Wrv += -epsT * P2_t * ch1 * (a2 * dPt2 + (b2 == 0 ? 0 : b2 * dQt2)) * Pn(2, cosθ);
                                    Vθv += epsIOS * ((sinθ * ch1) * (a2 * Pt2 + (b2 == 0 ? 0 : b2 * Qt2)) * dPn(2, cosθ));
                                }
                                if (J3d != 0)
                                {
                                    // For harmonics 3 and 4 the inner-surface terms use the
                                    // outer-surface values P2_n, dPq3 and Pq3, not values at tB.
                                    Wrv += -epsT * P2_n * ch1 * a3 * dPq3 * Pn(3, cosθ);
                                    Vθv += epsIOS * ((sinθ * ch1) * a3 * Pq3 * dPn(3, cosθ));
                                }
                                if (J4d != 0)
                                {
                                    Wrv += -epsT * P2_n * ch1 * a4 * dPq4 * Pn(4, cosθ);
                                    Vθv += epsIOS * ((sinθ * ch1) * a4 * Pq4 * dPn(4, cosθ));
                                }
                            }
                        }

                        if (e == 2)
                        {
                            // This energy2 is the electric energy density at l2, built from Wr and
                            // Wθ.
                            energy2 = 0.5 * (Math.Pow(Complex.Abs(Wr), 2) / e0 + e0 * Math.Pow(Complex.Abs(Wθ / epsIOS), 2));
                        }
                    }
                    break;
            }

            // e selects the output: 1 volume force, 2 surface force, 3 surface pressure, 5 ohmic
            // loss, 6 stored energy, 7 Poynting flux, 100 toroidal boundary terms, 200 interface
            // stress. Any other value returns zero.
            if (e == 1)
            {
                // Volume force. Only geometries -1, 0 and 1 produce a value; the static geometries
                // return zero.
                switch (geometry)
                {
                    case -1:
                        // The factor sigma + 2·eps·Re(qw) combines the conduction current and the
                        // displacement current. Each geometry multiplies by its own volume element
                        // (ρ, 2fρ or r²sinθ).
                        result = -Math.PI * (sigma + 2 * eps * qw.Real) * (Eφ * Complex.Conjugate(Az)).Real * ρ; break;
                    // The torus uses Eφ0 and Hmix, with 2f·ρ as its element.
                    case 0:
                        result = -2 * f * (sigma + 2 * eps * qw.Real) * (Eφ0 * Complex.Conjugate(Hmix)).Real * ρ; break;
                    case 1:
                        // The sphere uses r²·sinθ as its element.
                        result = -Math.PI * (sigma + 2 * eps * qw.Real) * (Eφ * Complex.Conjugate(Az)).Real * r * r * sinθ; break;
                    case 2:
                    case 3:
                        result = 0; break;
                }
            }

            if (e == 2)
            {
                // Surface force at the outer boundary, one formula per geometry.
                switch (geometry)
                {
                    case -1:
                        // Plate: π·b times (Bza/muS)·conj(Bra). The complex product is returned as
                        // it is.
                        result = Math.PI * b * (Bza / muS) * Complex.Conjugate(Bra); break;
                    case 0:
                        // Maxwell stress on the toroidal surface: the normal part (Hρ² - Hθ²)/2,
                        // the shear part Hρ·Hθ, and the electric pressure, each projected with
                        // cosθ or sinθ.
                        result = -2 * f * b * (0.5 * u0 * (Math.Pow(Complex.Abs(Hρb), 2) - Math.Pow(Complex.Abs(Hθb), 2)) * cosθ + Hρb * u0 * Complex.Conjugate(Hθb) * sinθ + 0.5 * e0 * Math.Pow(Complex.Abs(Eφb), 2) * cosθ).Real; break;
                    case 1:
                        // Conductor sphere: the tangential term Br·conj(Bθ)/muST, the normal term
                        // |Br|²/u0 and energy1, on the element b²·sinθ with the factor -π.
                        result = (-Math.PI * (Br_b * Complex.Conjugate(Bθ_b) * sinθ / muST - Math.Pow(Complex.Abs(Br_b), 2) * cosθ / u0 + energy1 * cosθ) * b * b * sinθ).Real; break;
                    case 2:
                        if (l1 == 0)
                        {
                            // The static sphere uses the same bracket with the factor -2π.
                            result = -2 * Math.PI * ((Br_b * Complex.Conjugate(Bθ_b) * sinθ / muST - Math.Pow(Complex.Abs(Br_b), 2) * cosθ / u0 + energy1 * cosθ) * b * b * sinθ).Real;
                        }
                        else
                        {
                            // In spheroidal coordinates the tangential term is weighted by f, and
                            // the normal terms are weighted by b.
                            result = -2 * Math.PI * ((Ur * Complex.Conjugate(Uθ) * f * sinθ / muST - Math.Pow(Complex.Abs(Ur), 2) * b * cosθ / u0 + energy2 * b * cosθ) * b * sinθ).Real;
                        }
                        break;
                    case 3:
                        if (l1 == 0)
                        {
                            // Electrostatic sphere: Vr, Vθ and the permittivities take the place
                            // of the magnetic terms.
                            result = -2 * Math.PI * ((Vr * Complex.Conjugate(Vθ) * sinθ / epsIOS - Math.Pow(Complex.Abs(Vr), 2) * cosθ / e0 + energy1 * cosθ) * b * b * sinθ).Real;
                        }
                        else
                        {
                            result = -2 * Math.PI * ((Wr * Complex.Conjugate(Wθ) * f * sinθ / epsIOS - Math.Pow(Complex.Abs(Wr), 2) * b * cosθ / e0 + energy2 * b * cosθ) * b * sinθ).Real;
                        }
                        break;
                }
            }

            if (e == 200)
            {
                // Each geometry applies its own symmetry factor to dm: none for the torus, π for
                // the sphere, 2π for the static bodies. The plate returns zero.
                if (P[16] == -1) result = 0;
                if (P[16] == 0) result = dm.Real;
                if (P[16] == 1) result = Math.PI * dm.Real;
                if (P[16] == 2) result = 2 * Math.PI * dm.Real;
                if (P[16] == 3) result = 2 * Math.PI * dm.Real;
            }

            // Surface pressure: squared surface fields weighted by the difference of the outside
            // and inside constants. For a shell, the same expression at tB is subtracted.
            if (e == 3)
            {
                switch (geometry)
                {
                    case -1:
                        result = 0;
                        break;
                    case 0:
                        // Torus pressure: each squared surface field is weighted by its contrast
                        // and projected with cosθ.
                        result = f * b * ((1 / u0 - 1 / mu) * Math.Pow(Complex.Abs(u0 * Hθb), 2) + (muS0 - u0) * Math.Pow(Complex.Abs(Hρb), 2) + (eps - e0) * Math.Pow(Complex.Abs(Eφb), 2)) * cosθ; break;
                    case 1:
                        // The shell pressure is the outer-surface term minus the same expression
                        // at the inner radius tB. For a solid body (tB == 0) the subtraction is
                        // zero.
                        result = Math.PI / 2 * ((1 / u0 - 1 / mu0) * Math.Pow(Complex.Abs(Br_b), 2) - (u0 - muST) * Math.Pow(Complex.Abs(Bθ_b / muST), 2) + (eps - e0) * Math.Pow(Complex.Abs(E_b), 2)) * b * b * cosθ * sinθ
                            - (tB == 0 ? 0 : Math.PI / 2 * ((1 / u0 - 1 / mu0) * Math.Pow(Complex.Abs(Br_v), 2) - (u0 - muST) * Math.Pow(Complex.Abs(Bθ_v / muST), 2) + (eps - e0) * Math.Pow(Complex.Abs(E_v), 2)) * tB * tB * cosθ * sinθ);
                        break;
                    case 2:
                        if (l1 == 0)
                        {
                            // The static sphere pressure has no electric term and uses the factor
                            // π, where the conductor sphere uses π/2.
                            result = Math.PI * ((1 / u0 - 1 / mu0) * Math.Pow(Complex.Abs(Br_b), 2) - (u0 - muST) * Math.Pow(Complex.Abs(Bθ_b / muST), 2)) * b * b * cosθ * sinθ
                                - (tB == 0 ? 0 : Math.PI * ((1 / u0 - 1 / mu0) * Math.Pow(Complex.Abs(Br_v), 2) - (u0 - muST) * Math.Pow(Complex.Abs(Bθ_v / muST), 2)) * tB * tB * cosθ * sinθ);
                        }
                        else
                        {
                            // For the spheroid the inner-surface area factor is l1²·cosh²tB
                            // (prolate) or l1²·sinh²tB (oblate), where the sphere uses tB².
                            result = Math.PI * ((1 / u0 - 1 / muT) * Math.Pow(Complex.Abs(Ur), 2) - (u0 - muST) * Math.Pow(Complex.Abs(Uθ / muST), 2)) * b * b * cosθ * sinθ
                                - (tB == 0 ? 0 : Math.PI * ((1 / u0 - 1 / muT) * Math.Pow(Complex.Abs(Urv), 2) - (u0 - muST) * Math.Pow(Complex.Abs(Bθ_v / muST), 2)) * l1 * l1 * (f < b ? chtB * chtB : shtB * shtB) * cosθ * sinθ);
                        }
                        break;
                    case 3:
                        if (l1 == 0)
                        {
                            // The electrostatic sphere pressure is the permittivity analogue of
                            // the static magnetic case, using Vrv and Vθv at tB.
                            result = Math.PI * ((1 / e0 - 1 / eps0) * Math.Pow(Complex.Abs(Vr), 2) - (e0 - epsIOS) * Math.Pow(Complex.Abs(Vθ / epsIOS), 2)) * b * b * cosθ * sinθ
                                - (tB == 0 ? 0 : Math.PI * ((1 / e0 - 1 / eps0) * Math.Pow(Complex.Abs(Vrv), 2) - (e0 - epsIOS) * Math.Pow(Complex.Abs(Vθv / epsIOS), 2)) * tB * tB * cosθ * sinθ);
                        }
                        else
                        {
                            // Electrostatic spheroid pressure: Wrv and Vθv at the inner surface,
                            // with the same l1²·cosh² or l1²·sinh² area factor as the magnetic
                            // spheroid.
                            result = Math.PI * ((1 / e0 - 1 / epsT) * Math.Pow(Complex.Abs(Wr), 2) - (e0 - epsIOS) * Math.Pow(Complex.Abs(Wθ / epsIOS), 2)) * b * b * cosθ * sinθ
                                - (tB == 0 ? 0 : Math.PI * ((1 / e0 - 1 / epsT) * Math.Pow(Complex.Abs(Wrv), 2) - (e0 - epsIOS) * Math.Pow(Complex.Abs(Vθv / epsIOS), 2)) * l1 * l1 * (f < b ? chtB * chtB : shtB * shtB) * cosθ * sinθ);
                        }
                        break;
                }
            }

            if (e == 5)
            {
                // Ohmic loss: Eφ·conj(sigma·Eφ) equals sigma·|Eφ|² because sigma is real. It is
                // multiplied by each geometry's element.
                if (P[16] == -1) result = Math.PI * Eφ * Complex.Conjugate(sigma * Eφ) * ρ;
                if (P[16] == 0) result = 2 * Eφ0 * Complex.Conjugate(sigma * Eφ0) * ρ * f;
                if (P[16] == 1) result = Math.PI * Eφ * Complex.Conjugate(sigma * Eφ) * r * r * sinθ;
                // The static geometries have no loss term.
                if (P[16] == 2) result = 0;
                if (P[16] == 3) result = 0;
            }

            if (e == 6)
            {
                // Stored energy: 2qw times the magnetic density plus 2·conj(qw) times the electric
                // density. With s = 0, qw = iw, so the value is 2iw·(Breal - Ereal), purely
                // imaginary.
                if (P[16] == -1) result = Math.PI * (2 * qw * Breal + 2 * Complex.Conjugate(qw) * Ereal) * ρ;
                if (P[16] == 0) result = 2 * (2 * qw * Breal + 2 * Complex.Conjugate(qw) * Ereal) * ρ * f;
                if (P[16] == 1) result = Math.PI * (2 * qw * Breal + 2 * Complex.Conjugate(qw) * Ereal) * r * r * sinθ;
                if (P[16] == 2) result = 0;
                if (P[16] == 3) result = 0;
            }

            if (e == 7)
            {
                // Poynting flux through the outer surface: the electric field times the conjugate
                // of the surface magnetic field, on each geometry's surface element.
                if (P[16] == -1) result = -Math.PI * E_b * Complex.Conjugate(Bza) * b / muS;
                if (P[16] == 0) result = 2 * Eφb * Complex.Conjugate(Hρb) * b * f;
                if (P[16] == 1) result = Math.PI * E_b * Complex.Conjugate(Bθ_b) * b * b * sinθ / muST;
                if (P[16] == 2) result = 0;
                if (P[16] == 3) result = 0;
            }

            if (e == 100)
            {
                // For the plate and sphere these repeat the e = 7 formulas. E_b, Bza and Bθ_b are
                // filled only when e is 2, 3 or 7, so with e = 100 these give zero.
                if (P[16] == -1) result = -Math.PI * E_b * Complex.Conjugate(Bza) * b / muS;
                // Mode 100 returns the two boundary magnitudes packed as the real and imaginary
                // parts of a single result, not a density.
                if (P[16] == 0) result = new Complex(sAoterm1.Magnitude, sAoterm2.Magnitude);
                if (P[16] == 1) result = Math.PI * E_b * Complex.Conjugate(Bθ_b) * b * b * sinθ / muST;
                if (P[16] == 2) result = 0;
                if (P[16] == 3) result = 0;
            }

            // result holds the value set by the matching output branch. Any e other than 1, 2, 3,
            // 5, 6, 7, 100 and 200 leaves it at zero.
            return result;
        }
    }
}
