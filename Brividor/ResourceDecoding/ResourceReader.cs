/*
 * Turns a resource stream into bytes. After a short header it reads a flag byte and, depending on
 * its bits, DES-decrypts the body, inflates it with Deflate, or does both in that order; otherwise
 * it returns the remaining bytes unchanged. Decoded data goes through two static MemoryStream
 * buffers shared by every call, which is why DecodeStreamLocked serialises access with a lock.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.IO.Compression;
using System.Threading;
using System.Security;
using System.Globalization;

namespace ResourceDecoding{

internal class ResourceReader{
	private static readonly object syncRoot=null;
	private static readonly int decryptCapacity=0;
	private static readonly int inflateCapacity=0;
	private static readonly MemoryStream decryptBuffer;
	private static readonly MemoryStream inflateBuffer;
	private static readonly byte reserved;
	/// <summary>
	/// Creates the shared empty buffers and the lock object once, before any static member is used.
	/// </summary>
	static ResourceReader(){decryptBuffer=null;inflateBuffer=null;decryptCapacity=Int32.MaxValue;inflateCapacity=Int32.MinValue;decryptBuffer=new MemoryStream(0);inflateBuffer=new MemoryStream(0);syncRoot=new object();}
	public ResourceReader(){}
	
	private static String GetAssemblyShortName(Assembly assembly)
	{
		String fullName=assembly.FullName;
		// A name such as "Lib, Culture=neutral" becomes "Lib"; a name without a comma is returned
		// whole.
		int index=fullName.IndexOf(',');
		if(index>=0){fullName=fullName.Substring(0,index);}
		return fullName;
	}
	
	private static byte[] GetPublicKeyToken(Assembly assembly)
	{
		try
		{
			String fullName=assembly.FullName;
			int index=fullName.IndexOf("PublicKeyToken=");
			if(index<0)
				index=fullName.IndexOf("publickeytoken=");
			if(index<0)
				return null;
			// Moves past the 15-character marker to the first hex digit.
			index+=15; // length of string PublicKeyToken=
			if(fullName[index]=='n' || fullName[index]=='N')
				return null; // it's "null"
			String tokenText=fullName.Substring(index,16); // length of PublicKeyToken=XXXXXXXXXXXXXXXX
			// The 16 hex digits become one 64-bit number. BitConverter emits it in host byte
			// order, so on little-endian hosts the reverse restores the order written in the name.
			// Any parse or range failure falls to the catch and returns null.
			long tokenValue=Int64.Parse(tokenText,NumberStyles.HexNumber);
			byte[] token=BitConverter.GetBytes(tokenValue);
			Array.Reverse(token);
			return token;
		}
		catch{}
		return null;
	}

	internal static byte[] DecodeStreamLocked(Stream stream)
	{
		byte[] result;
		// The lock is needed because DecodeStream writes into the shared static buffers.
		lock(syncRoot)//Thread safe version
		{
			result=DecodeStream(0x61,stream);
		}
		return result;
	}
	
	internal static byte[] DecodeStreamSafe(long key,Stream stream){
		try{
			return DecodeStreamLocked(stream);
		}catch(HostProtectionException){
			return DecodeStream(0x61,stream);
		}
	}

	internal static byte[] DecodeStream(long key,Stream stream){
		Stream current=stream;
		MemoryStream output=null;
		// Skips three header bytes; the fourth byte, inverted, holds the flags.
		for(int i=1; i<4;i++)
		{
			stream.ReadByte();
		}
		ushort flags=(ushort)stream.ReadByte();
		flags=(ushort)~flags;
		if((flags & 0x2)!=0)
		{
			DESCryptoServiceProvider des=new DESCryptoServiceProvider();
			byte[] iv=new byte[8];
			// When bit 0x2 is set, the flags are followed by an 8-byte IV, an 8-byte key and then
			// the ciphertext, so the body starts at position 20.
			stream.Read(iv,0,8);
			des.IV=iv;

			byte[] desKey=new byte[8];
			int keyBytesRead=stream.Read(desKey,0,8);
			bool keyIsEmpty=true;
			foreach(byte b in desKey)
				if(b!=0)
				{
					keyIsEmpty=false;
					break;
				}
			if(keyIsEmpty)
				desKey=GetPublicKeyToken(Assembly.GetExecutingAssembly());
			des.Key=desKey;
			
			if(decryptBuffer==null)
			{
				if(decryptCapacity==Int32.MaxValue)
				{
					decryptBuffer.Capacity=(int)stream.Length;
				}else
				{
					decryptBuffer.Capacity=decryptCapacity;
				}
			}
			decryptBuffer.Position=0;
			
			ICryptoTransform decryptor=des.CreateDecryptor();
			int inputBlockSize=decryptor.InputBlockSize;
			int outputBlockSize=decryptor.OutputBlockSize;
			byte[] outputBlock=new byte[decryptor.OutputBlockSize];
			byte[] inputBlock=new byte[decryptor.InputBlockSize];
			int offset=(int)stream.Position;
			// Whole blocks are transformed while more than one block's worth remains, and the rest
			// goes to TransformFinalBlock. With the body at 20 and a length of 44, the loop
			// handles blocks at 20 and 28, and the last 8 bytes from 36 are finalised.
			for(; offset+inputBlockSize<stream.Length; offset+=inputBlockSize)//Decryption
			{
				int blockBytesRead=stream.Read(inputBlock,0,inputBlockSize);
				int w=decryptor.TransformBlock(inputBlock,0,inputBlockSize,outputBlock,0);
				decryptBuffer.Write(outputBlock,0,w);
			}
			//Decrypt rest of data
			stream.Read(inputBlock,0,(int)(stream.Length-offset));
			byte[] e=decryptor.TransformFinalBlock(inputBlock,0,(int)(stream.Length-offset));
			decryptBuffer.Write(e,0,e.Length);
			// The decrypted bytes, rewound, become the input for the inflate step.
			current=decryptBuffer;
			current.Position=0;
			output=decryptBuffer;
		}
		if((flags & 0x8)!=0)
		{
			if(inflateBuffer==null)
			{
				if(inflateCapacity==Int32.MinValue)
				{
					inflateBuffer.Capacity=(int)current.Length*2;
				}else
				{
					inflateBuffer.Capacity=inflateCapacity;
				}
			}
			inflateBuffer.Position=0;
			DeflateStream s=new DeflateStream(current,CompressionMode.Decompress);
			// Reads 1000-byte chunks and stops at the first read that returns fewer.
			int n=1000;
			byte[] buff=new byte[n];
			int nData=0;
			do
			{
				nData=s.Read(buff,0,n);
				if(nData>0){inflateBuffer.Write(buff,0,nData);}
			}while(nData>=n);
			output=inflateBuffer;
		}
		// When neither flag bit is set, the bytes after the flag byte are returned as they are.
		if(output!=null) {return output.ToArray();}

		byte[] rest=new byte[stream.Length-stream.Position];
		int restBytesRead=stream.Read(rest,0,rest.Length);
		return rest;
	}

}}
