namespace TextXP
{
	/// <summary>
	/// Descrizione di riepilogo per Hex.
	/// </summary>
	public class Hex
	{
		private byte b;
		public Hex(byte bIn)
		{
			b=bIn;
		}

		/// <summary>
		/// Converte un numero in esadecimale
		/// </summary>
		/// <returns>il numero convertito in esadecimale</returns>
		public string ByteToHex()
		{
			int numberInt,mod;	 
			
			//converte il byte in int
			numberInt = b;

			// Example: byte 175 gives low nibble 15 and high nibble 10, returned as "AF".
			mod=numberInt & 15;

			//metto l'8a' cifra in 4a' posizione
			numberInt=numberInt>>4;

			//devo impostare a 0 il msb
			numberInt=numberInt & 15;

			return IntToHex(numberInt).ToString() + IntToHex(mod).ToString();

		}
		
		/// <summary>
		/// Converte un integer in esadecimale
		/// </summary>
		/// <param name="k">il digit da convertire</param>
		/// <returns>il numero esadecimale corrispondente</returns>
		private char IntToHex(int k)
		{
			// Digits 10 to 15 skip seven codes past '9', so 10+7+48 = 65 = 'A'.
			if(k>9)k+=7;
			int conv=k+48;
			return (char)conv; 
		}
	}


}
