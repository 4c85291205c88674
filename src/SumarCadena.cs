/*
 * Performs arithmetic on non-negative whole numbers held as decimal digit strings, so amounts can
 * be longer than built-in integer types hold, and formats them for display. Addition, subtraction
 * and the long multiplication path walk the digits from least to most significant, carrying or
 * borrowing one column at a time and prepending each result digit. Division walks the digits from
 * most significant down. Subtraction calls the comparison first and returns "0" when the second
 * amount is larger, so its results never go negative. The arithmetic and formatting methods are
 * static and share no state, and two formatters turn a digit string into a short label with a
 * magnitude suffix or a currency sign.
 */
using UnityEngine;
using System;

using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Derives from MonoBehaviour, but its Start and Update bodies are empty; the static methods below
/// can be called without an instance.
/// </summary>
public class SumarCadena : MonoBehaviour {
	string x = "99";
	int Pivote_todo = 5;
    int pivoteMulti = 70;

	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}





    /// <summary>
    /// Suma dos numeros
    /// </summary>
    /// <param name="An">Cantidad 1</param>
    /// <param name="Dn">Cantidad 2</param>
    public static string SumaDinero(string An, string Dn)
    {
        // A null or empty amount is treated as zero; testing for empty first does not throw,
        // because == on strings accepts null.
        if (An == string.Empty || An == null)
        {
            An = "0";
        }

        if (Dn == string.Empty || Dn == null)
        {
            Dn = "0";
        }

        string total = An;
        List<int> A = new List<int>();
        List<int> D = new List<int>();

        // Digits are stored reversed, so index 0 is the units digit and both lists line up by
        // place value; int.Parse throws on any non-digit character, such as a sign or separator.
        for (int i = 0; i < total.Length; i++)
        {
            A.Add(int.Parse(total.Substring(total.Length - i - 1, 1)));
        }

        for (int i = 0; i < Dn.Length; i++)
        {
            D.Add(int.Parse(Dn.Substring(Dn.Length - i - 1, 1)));
        }

        // The loop runs over the longer operand's length, and the shorter operand contributes 0 in
        // its missing high places.
        int maxList = 0;

        if (A.Count > D.Count)
        {
            maxList = A.Count;
        }
        else
        {
            maxList = D.Count;
        }


        string Dnew = string.Empty;

        int next = 0;


        for (int i = 0; i < maxList; i++)
        {
            int a = 0;
            int b = 0;



            if (i < A.Count)
            {
                a = A[i];
            }

            if (i < D.Count)
            {
                b = D[i];
            }

            // Each column sum is at most 9 + 9 + 1 = 19, so subtracting 10 leaves a single digit
            // and the carry is never more than 1. Example "95" + "7": 5+7=12 gives digit 2 carry
            // 1, then 9+0+1=10 gives digit 0 carry 1.
            int resultado = a + b + next;

            if (resultado > 9)
            {
                next = 1;
                resultado -= 10;
            }
            else
            {
                next = 0;
            }

            // Prepending builds the result most significant digit first, even though the columns
            // are processed from the units up.
            Dnew = Dnew.Insert(0, resultado.ToString());
            
        }



        // A carry left after the top column adds a new leading digit; the "95" + "7" trace ends
        // with "02" and becomes "102".
        if (next > 0)
        {
            Dnew = Dnew.Insert(0, next.ToString());
        }


        int ceros = 0;

        bool iscero = false;



        // Counts only the zeros before the first non-zero digit; once any other digit is seen,
        // iscero stays true and later zeros are kept. Inputs such as "007" + "0" produce "007"
        // here, which becomes "7".
        for (int i = 0; i < Dnew.Length; i++)
        {
            if (Dnew.Substring(i, 1) == "0" && !iscero)
            {
                ceros++;
            }
            else
            {
                iscero = true;
            }
        }


        Dnew = Dnew.Substring(ceros, Dnew.Length - ceros);

        // An all-zero result is stripped to an empty string, so it is restored to "0".
        if (Dnew == string.Empty)
        {
            Dnew = "0";
        }

        return Dnew;
    }

    /// <summary>
    /// Resta dos cantidades
    /// </summary>
    public static string RestaDinero(string An, string Dn)
    {
        if (An == string.Empty || An == null)
        {
            An = "0";
        }

        if (Dn == string.Empty || Dn == null)
        {
            Dn = "0";
        }

        // ComparaDinero serves as an An >= Dn test; when Dn is larger, the method returns "0"
        // instead of a negative value.
        if (!ComparaDinero(An, Dn))
        {
            return "0";
        }

        
        string total = An;
        List<int> A = new List<int>();
        List<int> D = new List<int>();

        for (int i = 0; i < total.Length; i++)
        {
            A.Add(int.Parse(total.Substring(total.Length - i - 1, 1)));
        }

        for (int i = 0; i < Dn.Length; i++)
        {
            D.Add(int.Parse(Dn.Substring(Dn.Length - i - 1, 1)));
        }

        int maxList = 0;

        if (A.Count > D.Count)
        {
            maxList = A.Count;
        }
        else
        {
            maxList = D.Count;
        }


        string Dnew = string.Empty;

        int next = 0;


        for (int i = 0; i < maxList; i++)
        {
            int a = 0;
            int b = 0;



            if (i < A.Count)
            {
                a = A[i];
            }

            if (i < D.Count)
            {
                b = D[i];
            }

            // next is the borrow from the column below. Example "100" - "1": 0-1=-1 becomes 9
            // borrow 1, then 0-0-1 becomes 9 borrow 1, then 1-0-1=0, giving "099", which the zero
            // strip below turns into "99".
            int resultado = a - b - next;

            if (resultado < 0)
            {
                next = 1;
                resultado += 10;
            }
            else
            {
                next = 0;
            }

            Dnew = Dnew.Insert(0, resultado.ToString());
        }


        int ceros = 0;

        bool iscero = false;



        for (int i = 0; i < Dnew.Length; i++)
        {
            if (Dnew.Substring(i, 1) == "0" && !iscero)
            {
                ceros++;
            }
            else
            {
                iscero = true;
            }
        }


        Dnew = Dnew.Substring(ceros, Dnew.Length - ceros);

        if (Dnew == string.Empty)
        {
            Dnew = "0";
        }

        return Dnew;

    }

    /// <summary>
    /// Comparadro de cantidades, nos dice si An jugador tiene dinero para comprar al dependiente
    /// </summary>
    public static bool ComparaDinero(string An, string Dn)
    {
        if (An == string.Empty || An == null)
        {
            An = "0";
        }

        if (Dn == string.Empty || Dn == null)
        {
            Dn = "0";
        }


        string total = An;

        bool esmayor = false;


        // Length decides first, so the result matches numeric order only when neither string has
        // leading zeros; "0099" against "100" returns true. The add and subtract methods strip
        // leading zeros from their outputs.
        if (total.Length > Dn.Length) //1 es mayor
        {
            esmayor = true;
            return esmayor;
        }
        else if (total == Dn) // 1 es igual
        {
            esmayor = true;
            return esmayor;
        }
        else if (total.Length == Dn.Length)
        {
          
            // Equal lengths are compared digit by digit from the most significant, and the first
            // differing digit decides. Example "345" against "352": 3 equals 3, then 4 < 5 returns
            // false.
            for (int i = 0; i < total.Length; i++)
            {
                int sub1 = int.Parse(total.Substring(i, 1));
                int sub2 = int.Parse(Dn.Substring(i, 1));

                if (sub1 < sub2)
                {
                    esmayor = false;//no comprar
                    return esmayor;
                }
                else if (sub1 > sub2)
                {
                    esmayor = true;//puedo comprar
                    return esmayor;
                }

            }
        }

        // Only a shorter An reaches here, because equal-length digit strings that match in every
        // digit were already returned by the equality branch; the result is false.
        return esmayor;
    }

    /// <summary>
    /// metodo para multiplicar el total de dinero por varios enteros
    /// </summary>
    public static string Multiplica(string Dinero, int multiplicador)
    {
        // Fewer than 10 digits means the amount is under 10^9, and with a multiplier under 100 the
        // product stays far inside Int64, so native multiplication is used. Int64.Parse also drops
        // any leading zeros on this path.
        if (Dinero.Length < 10 && multiplicador < 100)
        {
            return (Int64.Parse(Dinero) * multiplicador).ToString();
        }
        else
        {

            string nuevoD = string.Empty;
            int next = 0;
            for (int i = 0; i < Dinero.Length; i++)
            {
                int x = int.Parse(Dinero.Substring(Dinero.Length - i - 1, 1));

                // The carry can be larger than 1 here, because a digit times the multiplier can
                // span several columns.
                int mult = x * multiplicador + next;

                if (mult > 9)
                {
                    // Dropping the last character of mult's decimal text keeps mult / 10 as the
                    // next carry. Example "123" * 45: 3*45=135 gives digit 5 carry 13, 2*45+13=103
                    // gives digit 3 carry 10, 1*45+10=55 gives digit 5 carry 5.
                    next = Int32.Parse(mult.ToString().Substring(0, mult.ToString().Length - 1));
                    mult = mult % 10;
                }
                else
                {
                    next = 0;
                }
                nuevoD = nuevoD.Insert(0, mult.ToString());
            }

            if (next > 0)
            {
                // The final carry may have several digits and is prepended whole; in the trace,
                // carry 5 before "535" gives "5535".
                nuevoD = nuevoD.Insert(0, next.ToString());
            }

            // This path strips no leading zeros, so a multiplier of 0 returns one zero for each
            // input digit.
            return nuevoD;
        }

    }

    /// <summary>
    /// Metodo para dividir un total de dinero entre varios enteros
    /// </summary>

    public static string DivideDinero(string Dn, int Dvr)
    {
        if (Dn == string.Empty || Dn == null)
        {
            Dn = "0";
        }

        // A divisor below 1 is treated as 1, so zero and negative divisors return the amount's own
        // value.
        if (Dvr < 1)
        {
            Dvr = 1;
        }

        // Up to 18 digits always fits in Int64, whose maximum has 19 digits, so native division is
        // used.
        if (Dn.Length < 19)
        {
            return (Int64.Parse(Dn) / Dvr).ToString();
        }
        else
        {

            string total = Dn;
            List<int> Dividendo = new List<int>();

            string nuevoD = string.Empty;
            int cociente = 0;
            int residuo = 0;

            // Long division from the most significant digit: Dividendo holds the remainder carried
            // from the previous step followed by the newly brought-down digit, and joining its
            // entries gives the current partial dividend.
            for (int i = 0; i < Dn.Length; i++)
            {
                Dividendo.Add(int.Parse(Dn.Substring(i, 1)));

                string part = string.Empty;

                for (int j = 0; j < Dividendo.Count; j++)
                {
                    part += Dividendo[j];
                }

                int val = Int32.Parse(part);
                if (Dvr > 0)
                {

                    if (val > 0)
                    {
                        cociente = val / Dvr;
                    }
                    else
                    {
                        cociente = 0;
                    }



                    // One quotient digit is appended per input digit, because the remainder is
                    // below Dvr and so val < 10 * Dvr; early steps emit zeros that are stripped
                    // afterwards. Example "125" / 4: 1 gives 0 remainder 1, 12 gives 3 remainder
                    // 0, 5 gives 1 remainder 1, so "031" becomes "31".
                    nuevoD += cociente;


                    residuo = val % Dvr;

                    if (residuo > 0)
                    {
                        // A zero remainder leaves the list empty, so the next partial dividend is
                        // just the next digit.
                        Dividendo.Clear();
                        Dividendo.Add(residuo);
                    }
                    else
                    {
                        Dividendo.Clear();
                    }
                }
            }

            // The final remainder is discarded, so the quotient is truncated toward zero.
            int ceros = 0;

            bool iscero = false;



            for (int i = 0; i < nuevoD.Length; i++)
            {
                if (nuevoD.Substring(i, 1) == "0" && !iscero)
                {
                    ceros++;
                }
                else
                {
                    iscero = true;
                }
            }


            nuevoD = nuevoD.Substring(ceros, nuevoD.Length - ceros);

            if (nuevoD == string.Empty)
            {
                nuevoD = "0";
            }

            return nuevoD;
        }
        

       
    }


    /// <summary>
    /// Shortens a digit string to its first three digits plus a magnitude suffix, with each suffix
    /// spanning three lengths: the point goes after the first digit at the lowest length, after the
    /// second digit at the next, and is left out at the third. Every test runs, so the last
    /// threshold the length passes sets the result; strings of 3 or fewer characters come back
    /// unchanged.
    /// </summary>
    public static string ReduceDinero(string Dn)
    {
        int n = Dn.Length;
        string DnNuevo = Dn;

        // Example: "1234" becomes "123K" and then "1.23K"; "12345" becomes "12.3K"; "123456" stays
        // "123K"; at 7 digits the suffix moves to M.
        if (n > 3)
        {
            DnNuevo = Dn.Substring(0, 3) + "K";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 4)
        {
            DnNuevo = Dn.Substring(0, 3) + "K";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 5)
        {
            DnNuevo = Dn.Substring(0, 3) + "K";
        }
        if (n > 6)
        {
            DnNuevo = Dn.Substring(0, 3) + "M";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 7)
        {
            DnNuevo = Dn.Substring(0, 3) + "M";

			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 8)
        {
            DnNuevo = Dn.Substring(0, 3) + "M";
        }
        if (n > 9)
        {
            DnNuevo = Dn.Substring(0, 3) + "B";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 10)
        {
            DnNuevo = Dn.Substring(0, 3) + "B";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 11)
        {
            DnNuevo = Dn.Substring(0, 3) + "B";
        }
        // Past B, suffixes are built by putting K or M before a run of B, and each further three
        // digits adds another step, so 13 to 15 digits use KB and 19 to 21 use BB.
        if (n > 12)
        {
            DnNuevo = Dn.Substring(0, 3) + "KB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 13)
        {
            DnNuevo = Dn.Substring(0, 3) + "KB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 14)
        {
            DnNuevo = Dn.Substring(0, 3) + "KB";
        }
        if (n > 15)
        {
            DnNuevo = Dn.Substring(0, 3) + "MB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 16)
        {
            DnNuevo = Dn.Substring(0, 3) + "MB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 17)
        {
            DnNuevo = Dn.Substring(0, 3) + "MB";
        }
        if (n > 18)
        {
            DnNuevo = Dn.Substring(0, 3) + "BB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 19)
        {
            DnNuevo = Dn.Substring(0, 3) + "BB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 20)
        {
            DnNuevo = Dn.Substring(0, 3) + "BB";
        }
        if (n > 21)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 22)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 23)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBB";
        }
        if (n > 24)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 25)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 26)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBB";
        }
        if (n > 27)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 28)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 29)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBB";
        }
        if (n > 30)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 31)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 32)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBB";
        }
        if (n > 33)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 34)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 35)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBB";
        }
        if (n > 36)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 37)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 38)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBB";
        }
        if (n > 39)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 40)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 41)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBB";
        }
        if (n > 42)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 43)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 44)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBB";
        }
        if (n > 45)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 46)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 47)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBB";
        }
        if (n > 48)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 49)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 50)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBB";
        }
        if (n > 51)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 52)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 53)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBB";
        }
        if (n > 54)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 55)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 56)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBBB";
        }
        if (n > 57)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 58)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 59)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBBB";
        }
        if (n > 60)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 61)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 62)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBBB";
        }
        if (n > 63)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 64)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 65)
        {
            DnNuevo = Dn.Substring(0, 3) + "BBBBBBB";
        }
        if (n > 66)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 67)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        if (n > 68)
        {
            DnNuevo = Dn.Substring(0, 3) + "KBBBBBBB";
        }
        if (n > 69)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBBBB";
			DnNuevo = DnNuevo.Insert(1,".");
        }
        if (n > 70)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBBBB";
			DnNuevo = DnNuevo.Insert(2,".");
        }
        // Lengths of 72 and above all keep this last form: three digits with no point, followed by
        // MBBBBBBB.
        if (n > 71)
        {
            DnNuevo = Dn.Substring(0, 3) + "MBBBBBBB";
        }

		// Removes a point followed only by zeros before a suffix, so "1000" shows as "1K" instead
		// of "1.00K" and "10000" shows as "10K". Every suffix begins with K, M or B, so these
		// replacements also cover compound suffixes, turning "1.00KB" into "1KB"; a non-zero tail
		// such as "1.20K" is kept.
		DnNuevo = DnNuevo.Replace(".00K", "K");
		DnNuevo = DnNuevo.Replace(".0K", "K");

		DnNuevo = DnNuevo.Replace(".00B", "B");
		DnNuevo = DnNuevo.Replace(".0B", "B");

		DnNuevo = DnNuevo.Replace (".00M", "M");
		DnNuevo = DnNuevo.Replace (".0M", "M");


        return DnNuevo;
    }


    /// <summary>
    /// Unlike ReduceDinero, shows up to 15 digits in full; longer strings keep a fixed leading part
    /// of 12, 11, 10 or 9 digits as the suffix grows, and the suffix changes every three lengths.
    /// </summary>
    public static string ReduceDineroContador(string Dn)
    {
        int n = Dn.Length;
        string Dn2 = Dn;
        // Example: a 16-digit string keeps its first 12 digits followed by K, 19 digits keep 12
        // followed by M, and 25 digits keep 11 followed by KB. As in ReduceDinero, the last
        // threshold passed wins.
        if (n > 15)
        {
            Dn = Dn.Substring(0, 12) + "K";
        }
        if (n > 18)
        {
            Dn = Dn.Substring(0, 12) + "M";
        }
        if (n > 21)
        {
            Dn = Dn.Substring(0, 12) + "B";
        }
        if (n > 24)
        {
            Dn = Dn.Substring(0, 11) + "KB";
        }
        if (n > 27)
        {
            Dn = Dn.Substring(0, 11) + "MB";
        }
        if (n > 30)
        {
            Dn = Dn.Substring(0, 11) + "BB";
        }
        if (n > 33)
        {
            Dn = Dn.Substring(0, 10) + "KBB";
        }
        if (n > 36)
        {
            Dn = Dn.Substring(0, 10) + "MBB";
        }
        if (n > 39)
        {
            Dn = Dn.Substring(0, 10) + "BBB";
        }
        if (n > 42)
        {
            Dn = Dn.Substring(0, 9) + "KBBB";
        }
        if (n > 45)
        {
            Dn = Dn.Substring(0, 9) + "MBBB";
        }
        if (n > 48)
        {
            Dn = Dn.Substring(0, 9) + "BBBB";
        }
        // A single character gets a leading zero, so "5" shows as "05", and an empty string
        // becomes "0".
        if (n < 2)
        {
            Dn = "0"+Dn;
        }

		// The current culture's currency symbol only picks the layout: a dollar sign goes in
		// front, and any other culture gets a euro sign after the number. Example: "05" becomes
		// "$05" or "05€".
		if (CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol=="$") {
			Dn2 = "$" + Dn;
		} else {
			Dn2 = Dn + "€";
		}
        return Dn2;
    }
}
