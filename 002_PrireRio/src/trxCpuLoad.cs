/*
 * Estimates processor load from per-thread CPU times read out of a toolhelp thread snapshot,
 * calling toolhelp.dll and coredll.dll through P/Invoke. getCpuLoad creates a fresh AsThreads on
 * each call. AsThreads.GetThreads walks the snapshot, returns the thread entries and fills
 * AsThreads.CPU with each thread's summed kernel and user time. getCpuLoad matches those times to
 * the entries by thread ID and keeps the previous and current totals per slot. It adds their
 * scaled differences into cPU_med and only reports a result on every second call, so it should be
 * called at a steady interval.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Linq;
using System.Text;

namespace PrireRio
{
	public  class trxCpuLoad : Component
	{
		private IContainer components;
		/// <summary>
		/// Start with 200 slots; getCpuLoad grows them when a snapshot holds more threads.
		/// </summary>
		private double[] cPU_old = new double[200];
		private double[] cPU_new = new double[200];
		private double[] cPU_med = new double[200];
		/// <summary>
		/// Alternates 0 and 1 between calls, which decides whether getCpuLoad reports the
		/// accumulated load or only keeps accumulating.
		/// </summary>
		private int contor;
		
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
		
		public trxCpuLoad()
		{
			this.InitializeComponent();
		}
		
		public trxCpuLoad(IContainer container)
		{
			container.Add(this);
			this.InitializeComponent();
		}
		
		public double getCpuLoad()
		{
			// A local that starts at 0 on each call, so the accumulation step below runs every
			// time.
			int mode = 0;
			double ret = 0;
			int KernelTime = 0;
			int UserTime = 0;
			trxCpuLoad.AsThreads ts = new trxCpuLoad.AsThreads();
			// Process ID 0 makes GetThreads keep threads of every process. The kernel and user
			// time arguments come back unchanged.
			trxCpuLoad.THREADENTRY32[] th = ts.GetThreads(0, ref KernelTime, ref UserTime);
			// The buffers only grow, so slots beyond the current thread count keep old values but
			// are not read in this call.
			Array.Resize(ref this.cPU_old, Math.Max(this.cPU_old.Length, th.Length));
			Array.Resize(ref this.cPU_new, Math.Max(this.cPU_new.Length, th.Length));
			Array.Resize(ref this.cPU_med, Math.Max(this.cPU_med.Length, th.Length));
			int index = 0;
			// With an empty snapshot stop is -1 and every loop in this method is skipped.
			int stop = Enumerable.Count<trxCpuLoad.THREADENTRY32>(th) - 1;
			while (index <= stop) {
				// The previous total is copied by slot position. A slot therefore compares the
				// same thread across calls only while the snapshot lists threads in the same
				// order.
				this.cPU_old[index] = this.cPU_new[index];
				checked {++index;}
			}
			
			index = 0;
			stop = Enumerable.Count<trxCpuLoad.THREADENTRY32>(th) - 1;
			while (index <= stop) {
				this.cPU_new[index] = 0;
				int index2 = 0;
				int stop2 = ts.thread_num - 1;
				while (index2 <= stop2) {
					// Each thread slot takes the time recorded for its own thread ID.
					if (th[index].th32ThreadID == ts.CPU[index2].ThreadID) {
						this.cPU_new[index] = this.cPU_new[index] + ts.CPU[index2].thread_time;
					}
					checked {++index2;}
				}
				checked {++index;}
			}
			
			if (mode == 0) {
				index = 0;
				stop = Enumerable.Count<trxCpuLoad.THREADENTRY32>(th) - 1;
				while (index <= stop) {
					// thread_time is in 100 µs steps (100 ns ticks / 1000), so dividing the
					// difference by 100 gives 10 ms steps. For example, a thread that ran 20 ms:
					// 200,000 ticks → 200 → 2.
					checked{this.cPU_med[index] += (this.cPU_new[index] - this.cPU_old[index]) / 100;}
					checked {++index;}
				}
			}
			checked{mode = 1;}
			// First call: contor is 0, so it becomes 1 and the method returns 0. Second call: it
			// reports and resets to 0, and so on.
			if (this.contor == 1) {
				this.contor = 0;
				index = 0;
				stop = Enumerable.Count<trxCpuLoad.THREADENTRY32>(th) - 1;
				while (index <= stop) {
					// Halving averages the two accumulated intervals. For example, a thread adding
					// 2 and then 4 gives cPU_med 6 and contributes 3 to ret.
					checked{ret += this.cPU_med[index] / 2;}
					checked {++index;}
				}
				
				index = 0;
				stop = Enumerable.Count<trxCpuLoad.THREADENTRY32>(th) - 1;
				while (index <= stop) {
					// Clearing restarts accumulation for the next pair of calls.
					this.cPU_med[index] = 0;
					checked {++index;}
				}
			} else {
				checked{this.contor++;}
			}
			th=null;
			GC.Collect();
			return ret;
		}
		
		/// <summary>
		/// Managed view of the toolhelp thread entry, parsed from and sized by a 44-byte buffer
		/// that is passed to the native calls.
		/// </summary>
		private class THREADENTRY32
		{
			public uint cntUsage;
			public uint dwFlags;
			public uint dwSize;
			public uint th32AccessKey;
			public uint th32CurrentProcessID;
			public uint th32OwnerProcessID;
			public uint th32ThreadID;
			public int tpBasePri;
			public int tpDeltaPri;
			
			public THREADENTRY32()
			{
			}
			
			/// <summary>
			/// Reads each field at its fixed byte offset in the buffer the native call filled.
			/// </summary>
			public THREADENTRY32(byte[] aData)
			{
				this.dwSize = BitConverter.ToUInt32(aData, 0);
				this.cntUsage = BitConverter.ToUInt32(aData, 4);
				this.th32ThreadID = BitConverter.ToUInt32(aData, 8);
				this.th32OwnerProcessID = BitConverter.ToUInt32(aData, 12);
				this.tpBasePri = BitConverter.ToInt32(aData, 16);
				this.tpDeltaPri = BitConverter.ToInt32(aData, 24);
				this.dwFlags = BitConverter.ToUInt32(aData, 32);
				this.th32AccessKey = BitConverter.ToUInt32(aData, 36);
				this.th32CurrentProcessID = BitConverter.ToUInt32(aData, 40);
			}
			
			/// <summary>
			/// Returns a zeroed 44-byte buffer whose first four bytes hold its own length, as the
			/// size field the snapshot functions expect.
			/// </summary>
			public static byte[] ToByteArray()
			{
				byte[] ret = new byte[44];
				trxCpuLoad.THREADENTRY32.SetUInt(ret, 0, 44);
				return ret;
			}
			
			private static void SetUInt(byte[] aData, int Offset, int Value)
			{
				byte[] result = BitConverter.GetBytes(Value);
				Buffer.BlockCopy(result, 0, aData, Offset, result.Length);
			}
		}
		
		/// <summary>
		/// Wraps the native snapshot and timing calls. Its CPU table is filled as a side effect of
		/// GetThreads and read afterwards by getCpuLoad.
		/// </summary>
		private sealed class AsThreads
		{
			[DllImport("toolhelp.dll", SetLastError=true)]
			private static extern IntPtr CreateToolhelp32Snapshot(uint flags, uint processid);
			
			[DllImport("coredll.dll", SetLastError=true)]
			private static extern bool GetThreadTimes(uint p, ref FILETIME NewThC, ref FILETIME NewThE, ref FILETIME NewThK, ref FILETIME NewThU);
			
			[DllImport("toolhelp.dll", SetLastError=true)]
			private static extern int CloseToolhelp32Snapshot(IntPtr handle);
			
			[DllImport("toolhelp.dll", SetLastError=true)]
			private static extern int Thread32First(IntPtr handle, byte[] te);
			
			[DllImport("toolhelp.dll", SetLastError=true)]
			private static extern int Thread32Next(IntPtr handle, byte[] te);

			public int thread_num;
			/// <summary>
			/// thread_num is never reset and CPU starts with 200 entries, doubled whenever it is
			/// full, so each AsThreads object gathers a timing for every thread it can time.
			/// </summary>
			public thread_proc[] CPU = new thread_proc[200];

			/// <summary>
			/// One buffer is reused for every entry: Thread32First and Thread32Next overwrite it,
			/// and a new THREADENTRY32 copies its fields each time. Threads whose times cannot be
			/// read are still returned, but they get no CPU entry, so their slot sums to 0.
			/// </summary>
			public THREADENTRY32[] GetThreads(uint processID, ref int newKernel, ref int newUser) {
				FILETIME FTCreation, FTKernelT, FTKernelE, FTUserT;

				ArrayList lst = new ArrayList();
				FTCreation = new FILETIME();
				FTKernelT = new FILETIME();
				FTKernelE = new FILETIME();
				FTUserT = new FILETIME();

				IntPtr handle = CreateToolhelp32Snapshot(4, processID);

				// A zero or negative handle counts as failure and stops before any thread is read.
				if ((int)handle <= 0)
					throw new Exception("Unable to create snapshot");
				try {
					byte[] threadData = THREADENTRY32.ToByteArray();
					int result = Thread32First(handle, threadData);

					while (result == 1) {
						THREADENTRY32 te = new THREADENTRY32(threadData);

						// Process ID 0 keeps every thread; any other value keeps only threads
						// owned by that process.
						if (processID == 0 || te.th32OwnerProcessID == processID) {
							lst.Add(te);
							// The out arguments are passed in the order creation, exit, kernel,
							// user, which puts the kernel time in FTKernelT and the exit time in
							// FTKernelE.
							if (GetThreadTimes(te.th32ThreadID, ref FTCreation, ref FTKernelE, ref FTKernelT, ref FTUserT)) {
								if (thread_num == CPU.Length)
									Array.Resize(ref CPU, thread_num * 2);
								CPU[thread_num].ProcessID = te.th32OwnerProcessID;
								CPU[thread_num].ThreadID = te.th32ThreadID;
								// The full 64-bit kernel plus user times are added, in 100 ns units,
								// then divided by 1000.
								CPU[thread_num].thread_time = (double)(((((ulong)FTKernelT.DateTimeHigh << 32) | FTKernelT.DateTimeLow) + (((ulong)FTUserT.DateTimeHigh << 32) | FTUserT.DateTimeLow)) / 1000d);
								thread_num++;
							}
							te.dwSize = (uint)threadData.Length;
						}
						result = Thread32Next(handle, threadData);
					}

				} catch (Exception ex) {
					// Any failure inside the walk is rethrown as a plain Exception that carries
					// only the original message.
					throw new Exception("Exception: " + ex.Message);
				}

				CloseToolhelp32Snapshot(handle);

				// The ArrayList holds THREADENTRY32 objects, so it converts to a typed array in
				// snapshot order.
				THREADENTRY32[] returnResult = (THREADENTRY32[])lst.ToArray(typeof(THREADENTRY32));

				lst.Clear();
				lst = null;
				return returnResult;
			}
			
			private struct FILETIME
			{
				public uint DateTimeLow;
				public uint DateTimeHigh;
			}
			
			public struct thread_proc
			{
				public uint ProcessID;
				public uint ThreadID;
				public double thread_time;
			}
			
		}
	}
}
