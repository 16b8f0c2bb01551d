/*
 * Replaces the runtime's metadata serialization sink with a studio subclass and loads system
 * metadata documents through a studio file service. RegistToRuntime swaps the first registered
 * sink that is a MetadataSerializationSink for a StudioMetadataSerializationSink, and it does this
 * at most once per process. Serialize and Deserialize simply defer to the base class. The studio
 * behaviour lives in GetSystemMetadataDocument. It returns null in the CLI environment, when the
 * file service is unavailable, or when no stream exists for the chain's full name.
 */
using VALRELIO.Runtime.MetadataEngine.Engine.Serialization;
using System.Xml;
using System.IO;
using VALRELIO.Runtime.Metadata.Utils;

using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.IStudio.Services;
using VALRELIO.Studio.Extensibility.Service;

namespace VALRELIO.Studio.Controls.IStudio
{
	/// <summary>
	/// 为研究台提供的决策对象序列化信息资源接收。
	/// </summary>
	public class StudioMetadataSerializationSink : MetadataSerializationSink
	{
		#region 静态注册操作
		private static bool _registed = false;
		private static object _Lock = new object();
		public static void RegistToRuntime()
		{
			// Unlocked fast path; the second check inside the lock stops two threads that both
			// passed this test from replacing sinks twice.
			if (_registed)
			{
				return;
			}
			lock (_Lock)
			{
				if (_registed)
				{
					return;
				}
				
				ISerializerRegisterInformation register = SerializerRegisterInformations.SerializerRegisterInformation;
				if (register != null)
				{
					// Only the first matching sink is replaced, and the "is" test also matches an
					// already installed StudioMetadataSerializationSink.
					for (int i = 0; i < register.SerializationSinks.Length; i++)
					{
						ISerializationSink sink = register.SerializationSinks[i];
						if (sink is MetadataSerializationSink)
						{
							register.SerializationSinks[i] = new StudioMetadataSerializationSink();
							break;
						}
					}
				}

				// Set even when no register exists, so later calls never retry.
				_registed = true;
			}
		}
		#endregion

		#region IMetadataSerializationSink 成员
		public override void Serialize(ISerializationChain chain)
		{
			base.Serialize(chain);
		}

		public override void Deserialize(ISerializationChain chain)
		{
			base.Deserialize(chain);
		}
		#endregion

		protected override XmlDocument GetSystemMetadataDocument(ISerializationChain chain)
		{
			XmlDocument xd = null;
			// In the CLI environment no document is returned and no service is queried.
			if (StudioGlobalContext.CurrentEnv == StudioEnv.Cli)
			{
				return xd;
			}
			//检查studio环境是否初始化，否则Service的Create将引发异常
			string fn = chain.FullName;
			ISysMetadataObjectFileService sysObjFileService = StudioServiceManager.GetService<ISysMetadataObjectFileService>();
			if (sysObjFileService == null)
			{
				return xd;
			}
			Stream stream = sysObjFileService.GetObjectStream(fn);
			// Stream.Null is treated the same as a missing stream, and both yield null.
			if (stream == null || stream == Stream.Null)
			{
				return xd;
			}
			try
			{
				xd = new XmlDocument();
				xd.Load(stream);
			}
			finally
			{
				// The stream is closed even when Load throws on malformed XML; the exception still
				// propagates to the caller.
				stream.Close();
			}
			return xd;
		}
	}
}
