/*
 * Unit tests for the digit-string money arithmetic in SumarCadena, the language tables in
 * IdiomaManager and the AES helpers on GameManager. Amounts are decimal strings, so every
 * operation must keep working past the range of long, which the 20-digit cases check. Escena's
 * reset selects en-US, which gives the leading $; es-ES gives a trailing €.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using Xunit;

public class SumarCadenaTests : Escena
{
	[Fact]
	public void Opera_por_la_via_larga_y_por_la_de_cadena()
	{
		Assert.Equal("102", SumarCadena.SumaDinero("95", "7"));
		// Twenty nines plus 1 carries into a 21st digit.
		Assert.Equal("100000000000000000000", SumarCadena.SumaDinero("99999999999999999999", "1"));
		Assert.Equal("99", SumarCadena.RestaDinero("100", "1"));
		Assert.Equal("1", SumarCadena.RestaDinero("100000000000000000000", "99999999999999999999"));
		Assert.True(SumarCadena.ComparaDinero("1000", "999"));
		Assert.Equal("246", SumarCadena.Multiplica("123", 2));
		Assert.Equal("24691357802", SumarCadena.Multiplica("12345678901", 2));
		Assert.Equal("176", SumarCadena.DivideDinero("1234", 7));
		Assert.Equal("142857142857142857142", SumarCadena.DivideDinero("1000000000000000000000", 7));
		Assert.Equal("1.23K", SumarCadena.ReduceDinero("1234"));
		Assert.Equal("$123456789012K", SumarCadena.ReduceDineroContador("1234567890123456"));
	}

	[Fact]
	public void Acarreos_prestamos_y_ceros()
	{
		Assert.Equal("7", SumarCadena.SumaDinero("007", "0"));
		Assert.Equal("5", SumarCadena.SumaDinero(string.Empty, "5"));
		// Subtraction stops at zero, so 5 − 9 gives 0, and leading zeros in an operand are
		// ignored.
		Assert.Equal("0", SumarCadena.RestaDinero("5", "9"));
		Assert.Equal("0", SumarCadena.RestaDinero("42", "42"));
		Assert.Equal("1050", SumarCadena.Multiplica("7", 150));
	}

	[Fact]
	public void Compara_cantidades_de_igual_largo_por_la_primera_cifra_distinta()
	{
		Assert.False(SumarCadena.ComparaDinero("123", "124"));
		Assert.True(SumarCadena.ComparaDinero("124", "123"));
		Assert.True(SumarCadena.ComparaDinero("124", "124"));
		// A shorter amount is always the smaller one. Equal amounts return true, so ComparaDinero
		// means greater than or equal.
		Assert.False(SumarCadena.ComparaDinero("99", "100"));
	}

	[Fact]
	public void Division_larga_con_resto_y_divisor_invalido()
	{
		// A divisor of 0 returns the input unchanged. Leading zeros are dropped from the quotient,
		// so 3 / 7 gives 0.
		Assert.Equal("1234567890123456789", SumarCadena.DivideDinero("1234567890123456789", 0));
		Assert.Equal("617283945061728394", SumarCadena.DivideDinero("1234567890123456789", 2));
		Assert.Equal("0", SumarCadena.DivideDinero("0000000000000000003", 7));
	}

	[Fact]
	public void Los_sufijos_crecen_una_letra_por_grupo_de_tres_cifras()
	{
		// Keeps three significant digits and puts the point according to the group (12345 → 12.3K,
		// 1234567 → 1.23M). Further up, each B stands for three groups of three digits, and a
		// remainder of one or two groups adds K or M. So 61 digits are 20 groups (6 B + M), 64
		// digits are 21 groups (7 B) and 67 digits are 22 groups (7 B + K).
		Assert.Equal("12.3K", SumarCadena.ReduceDinero("12345"));
		Assert.Equal("123K", SumarCadena.ReduceDinero("123456"));
		Assert.Equal("1K", SumarCadena.ReduceDinero("1000"));
		Assert.Equal("1.23M", SumarCadena.ReduceDinero("1234567"));
		Assert.Equal("999", SumarCadena.ReduceDinero("999"));
		Assert.Equal("1.23MBBBBBB", SumarCadena.ReduceDinero("1234" + new string('0', 57)));
		Assert.Equal("1.23BBBBBBB", SumarCadena.ReduceDinero("1234" + new string('0', 60)));
		Assert.Equal("123BBBBBBB", SumarCadena.ReduceDinero("1234" + new string('0', 62)));
		Assert.Equal("1.23KBBBBBBB", SumarCadena.ReduceDinero("1234" + new string('0', 63)));
	}

	[Fact]
	public void El_contador_rellena_una_cifra_y_pone_la_moneda_segun_la_cultura()
	{
		// One digit is padded to two. The counter keeps up to 12 leading digits, so 16 digits show
		// as $123456789012K.
		Assert.Equal("$05", SumarCadena.ReduceDineroContador("5"));
		Assert.Equal("$123456789BBBB", SumarCadena.ReduceDineroContador("123456789" + new string('0', 40)));
		Idioma("es-ES");
		Assert.Equal("123€", SumarCadena.ReduceDineroContador("123"));
	}
}

public class IdiomaTests : Escena
{
	[Fact]
	public void Cada_idioma_carga_sus_173_textos()
	{
		// Each public static field of IdiomaManager holds one text. All 173 must be longer than
		// one character in every listed culture.
		FieldInfo[] campos = typeof(IdiomaManager).GetFields(BindingFlags.Public | BindingFlags.Static);
		Assert.Equal(173, campos.Length);
		string ingles = null;
		foreach (string cultura in new[] { "es-ES", "ca-ES", "en-GB", "pt-PT", "fr-FR", "de-DE", "ja-JP", "it-IT", "ru-RU" })
		{
			Idioma(cultura);
			foreach (FieldInfo f in campos)
				Assert.True(((string)f.GetValue(null)).Length > 1, cultura + " " + f.Name);
			Assert.DoesNotContain("\n", IdiomaManager.Damekey("Cargando"));
			if (cultura == "en-GB") ingles = IdiomaManager.Damekey("Cargando");
		}
		// The loop ends on ru-RU, whose Cargando text must equal the en-GB one.
		Assert.Equal(ingles, IdiomaManager.Damekey("Cargando"));
		Idioma("es-ES");
		Assert.Equal("segundo", IdiomaManager.Damekey("Segundo"));
	}

	[Fact]
	public void Damekey_sin_clave_devuelve_la_clave_y_con_texto_vacio_devuelve_vacio()
	{
		// An unknown key comes back as itself. In stored texts, backslash-h becomes #, backslash-n
		// becomes a newline and the trailing newline is dropped.
		Assert.Equal("Foo", IdiomaManager.Damekey("Foo"));
		IdiomaManager.Nivel = string.Empty;
		Assert.Equal(string.Empty, IdiomaManager.Damekey("Nivel"));
		IdiomaManager.Nivel = "a\\hb\\nc\n";
		Assert.Equal("a#b\nc", IdiomaManager.Damekey("Nivel"));
	}
}

public class CifradoTests
{
	[Fact]
	public void AES_ida_y_vuelta_y_clave_de_largo_invalido()
	{
		// Key and IV are 16 characters each. A five-character key must throw a
		// CryptographicException. These tests need no game state, so the class does not derive
		// from Escena.
		string cifrado = GameManager.AESEncrypt("Dinero=123", "0123456789abcdef", "fedcba9876543210");
		Assert.NotEqual("Dinero=123", cifrado);
		Assert.Equal("Dinero=123", GameManager.AESDencrypt(cifrado, "0123456789abcdef", "fedcba9876543210"));
		Assert.ThrowsAny<CryptographicException>(() => GameManager.AESEncrypt("x", "corta", "fedcba9876543210"));
	}
}
