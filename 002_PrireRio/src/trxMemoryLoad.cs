/*
 * Reads the system memory status through GlobalMemoryStatus in CoreDll and reports the memory load
 * and free physical memory. Both getters fill a fresh MEMORYSTATUS through
 * MemoryInfo.GetMemoryStatus and ignore its result.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PrireRio
{
	public class trxMemoryLoad : Component
	{
		private IContainer components;

		public trxMemoryLoad()
		{
			this.InitializeComponent();
		}

		public trxMemoryLoad(IContainer container)
		{
			container.Add(this);
			this.InitializeComponent();
		}

		public int getMemoryLoad()
		{
			trxMemoryLoad.MemoryInfo.MEMORYSTATUS status = new trxMemoryLoad.MemoryInfo.MEMORYSTATUS();
			trxMemoryLoad.MemoryInfo.GetMemoryStatus(ref status);
			// dwMemoryLoad is the percentage of physical memory in use, 0 to 100.
			return (int)status.dwMemoryLoad;
		}

		public int getFreeMemory()
		{
			trxMemoryLoad.MemoryInfo.MEMORYSTATUS status = new trxMemoryLoad.MemoryInfo.MEMORYSTATUS();
			trxMemoryLoad.MemoryInfo.GetMemoryStatus(ref status);
			// The cast comes before the division, turning bytes into kilobytes, for example
			// 67,108,864 → 65,536.
			return (int)status.dwAvailPhys / 1024;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}

		public class MemoryInfo
		{
			[DllImport("CoreDll.dll")]
			public static extern void GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);

			public static bool GetMemoryStatus(ref MEMORYSTATUS memStatus)
			{
				bool ret = true;
				// 32 is the struct's size, eight 4-byte fields, and it must be set before the
				// native call.
				memStatus.dwLength = 32;
				try {
					GlobalMemoryStatus(ref memStatus);
				} catch {
					// A thrown native call only makes the method return false. The fields keep
					// whatever they held.
					ret = false;
				}
				return ret;
			}

			public struct MEMORYSTATUS
			{
				public uint dwLength;
				public uint dwMemoryLoad;
				public uint dwTotalPhys;
				public uint dwAvailPhys;
				public uint dwTotalPageFile;
				public uint dwAvailPageFile;
				public uint dwTotalVirtual;
				public uint dwAvailVirtual;
			}
		}
	}
}
