using System;
using System.Linq;
using System.Xml.Serialization; 
using System.IO; 
using System.Xml;
using System.Text;
using System.Reflection;
using log4net;

namespace Garvito.FTP
{
	/// <summary>
	/// Serializer is provided as a static class with both the <b>Serialize</b> and <b>Deserialize </b> 
	/// methods for serialization or de-serialization of an object. Serialize conveniently
	/// returns the string representation of the object just serialized, where Deserialize
	/// returns a denormaled object from the string representation of an XML document.
	/// </summary>
	/// <example>The Deserialize() Method is useful in that you can get back your serialized
	/// object with overloading:<p>
	/// ObjectToSerialize obj = (ObjectToSerialize) Serializer.Deserialize( string, Type );
	/// </p>
	/// </example>
	public sealed class Serializer
	{
        /// <summary>
        /// One logger is shared by all calls and named after this class.
        /// </summary>
        private readonly static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		
		/// <summary>
		/// Provides a quick and efficent method to serialize an object to a well formed XML document.
		/// </summary>
		/// <param name="dataObject">The object to be serialized.</param>
		/// <param name="type">The type of the object being serialized The <see cref="System.Type"/>.</param>
		/// <returns>The String representation of the serialized object.</returns>
		public static string Serialize(object dataObject, Type type)
		{
			// Any failure is logged and turns into a null return, so callers must check for null
			// rather than catch.
			try
			{  
				string xml = null;

				// Create a new memory stream for serialization.
				MemoryStream ms = new MemoryStream();

				// Create a new serlizer with the type param.
				XmlSerializer serializer = new XmlSerializer(type);

				// Create a new XML Text writer for the memory stream
				XmlTextWriter xmlTextWriter= new XmlTextWriter(ms, new UTF8Encoding(false));

                // Serialize.
				serializer.Serialize(xmlTextWriter, dataObject);

				// The writer's base stream is the same memory stream, which now holds the whole
				// UTF-8 document.
				ms = (MemoryStream)xmlTextWriter.BaseStream;
				xml = UTF8ByteArrayToString(ms.ToArray());
				
				return xml;

			}
			catch (Exception ex)
			{
				if ( _log.IsErrorEnabled )
				{
					// This message calls ToString on the arguments, so a null object or type here
					// throws out of the catch block.
					_log.Error( string.Format("An error occurred attempting to serialize object: {0}, using type {1}. Error: {2}.", dataObject.ToString(), type.ToString(), ex.Message), ex);
				}

				return null;
			}
		}

		/// <summary>
		/// Provides a quick and efficent method to de-serialize a string of XML and it's type
		/// into a denormaled object.
		/// </summary>
		/// <param name="xml">The string representation of the XML.</param>
		/// <param name="type">The type we need to return to </param>
		/// <returns></returns>
		public static object Deserialize(string xml, Type type)
		{
			try
			{  
				// The string is encoded as UTF-8 to match the encoding that Serialize writes.
				XmlSerializer serializer = new XmlSerializer(type);
				MemoryStream ms = new MemoryStream( StringToUTF8ByteArray( xml ) );

				object obj = serializer.Deserialize(ms);

				return (obj);
			}
			catch (Exception ex)
			{
				if ( _log.IsErrorEnabled )
				{
					_log.Error( string.Format("An error occurred attempting to de-serialize and XML string, using type {0}. Error: {1}.", type.ToString(), ex.Message), ex);
				}

				// A null return covers both bad XML and a type mismatch.
				return null;
			}
		}

        private static string UTF8ByteArrayToString(Byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        private static Byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }       
	}
}
