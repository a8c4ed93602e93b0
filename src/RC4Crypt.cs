/*
 * Applies the RC4 stream cipher to text: encryption turns UTF-8 bytes into Base64 ciphertext, and
 * decryption reverses both steps. Both directions share one routine, because XOR with the same
 * keystream undoes itself. Each call rebuilds the cipher state from the key, so calls share no
 * state.
 */
using UnityEngine;


using System;
using System.Text;


  public class RC4Crypt
  {

	#region RC4の暗号化・復号
	/// <summary>
	/// RC4
	/// </summary>
	/// <param name="prm_key">キー</param>
	/// <param name="prm_text">データ</param>
	/// <returns>暗号化/復号されたバイト列</returns>
	private static byte[] EnDeCrypt(string prm_key, byte[] prm_text) {

	    int l_maxKey = 256;

	    int[] l_state  = new int[l_maxKey];
	    int[] l_keyStream = new int[l_maxKey];
	    int l_keyLength = prm_key.Length;

	    for (int i=0; i<l_maxKey; i++){
	        // The key's UTF-16 char values repeat cyclically to fill 256 slots; an empty key makes
	        // i % 0 throw DivideByZeroException.
	        l_keyStream[i] = prm_key[i % l_keyLength];
	        l_state[i] = i;
	    }

	    int m = 0;
	    for (int i=0; i<l_maxKey; i++)
    	{
	        // Key scheduling: each slot is swapped with one chosen by the running sum of state and
	        // key, permuting 0..255.
	        m = ( m + l_state[i] + l_keyStream[i]) % l_maxKey;
	        int temp = l_state[i];
	        l_state[i] = l_state[m];
	        l_state[m] = temp;
	    }

	    int j = 0;
	    int k = 0;
	    int t = 0;

	    byte[] l_results = new byte[prm_text.Length];

	    // Per byte, j steps by one, k adds S[j], they swap, and S[(S[j]+S[k])%256] is XORed in.
	    for (int i=0; i<prm_text.Length; i++)
    	{
	        j = (j+1) % l_maxKey;
	        k = (k+l_state[j]) % l_maxKey;
	        int temp = l_state[j];
	        l_state[j] = l_state[k];
	        l_state[k] = temp; 
	        t = l_state[(l_state[j] + l_state[k])%l_maxKey];

	        l_results[i] = (byte)( prm_text[i] ^ t );
	    }

	    return l_results;

	}

	/// <summary>
	/// RC4暗号化
	/// </summary>
	/// <param name="prm_key">キー</param>
	/// <param name="prm_text">データ</param>
	public static string EncryptRC4(string prm_key, string prm_text)
	    {
	    return Convert.ToBase64String(EnDeCrypt(prm_key, Encoding.UTF8.GetBytes(prm_text)));
	    }

	/// <summary>
	/// RC4複合化
	/// </summary>
	/// <param name="prm_key">キー</param>
	/// <param name="prm_text">データ</param>
	public static string DecryptRC4(string prm_key, string prm_text){
	    // Expects Base64 from EncryptRC4 and the same key.
	    return Encoding.UTF8.GetString(EnDeCrypt(prm_key, Convert.FromBase64String(prm_text)));   
	}

	#endregion
  }
