using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonCore.RsaTool;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

public sealed class RsaStringDecryptor
{
	public static string DecryptString(string cipherText)
	{
		EncryObject rsa = new EncryObject();
		return rsa.DecryData(rsa.priKey1, cipherText);
	}
}
public sealed class DateHelper
{
	public static DateTime ToDateTime(object value)
	{
		try
		{
			// DateTime.MinValue is the "no date" result, both for null or empty text and for any
			// parse failure.
			if (value == null || string.IsNullOrEmpty(value.ToString()))
			{
				return DateTime.MinValue;
			}
			// A boxed DateTime is returned as is, without a round trip through text.
			if (value.GetType() == typeof(DateTime))
			{
				return (DateTime)value;
			}
			// Each exact format is tried against invariant culture; text matching none of them
			// throws and ends in the catch, so DateTime.MinValue is returned.
			DateTime parsed = DateTime.ParseExact(value.ToString(), new string[]
			{
				StringDecoder.Decode(2057997140),
				StringDecoder.Decode(2057997106),
				StringDecoder.Decode(2057997093),
				StringDecoder.Decode(2057997086),
				StringDecoder.Decode(2057997043),
				StringDecoder.Decode(2057997028),
				StringDecoder.Decode(2057997043),
				StringDecoder.Decode(2057997012),
				StringDecoder.Decode(2057996997),
				StringDecoder.Decode(2057996980),
				StringDecoder.Decode(2057996967),
				StringDecoder.Decode(2057996947),
				StringDecoder.Decode(2057996942)
			}, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
			if (parsed != DateTime.MinValue)
			{
				return parsed;
			}
			// This general parse runs only when an exact format yields DateTime.MinValue itself.
			return DateTime.Parse(value.ToString(), DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
		}
		catch (Exception)
		{
			return DateTime.MinValue;
		}
	}

	public static string NormalizeKey(string value)
	{
		if (string.IsNullOrEmpty(value))
		{
			return string.Empty;
		}
		value = value.ToLower().Trim();
		if (value.StartsWith(StringDecoder.Decode(2057996902)))
		{
			// Replace removes every occurrence, not just the leading one.
			value = value.Replace(StringDecoder.Decode(2057996909), string.Empty).Replace(StringDecoder.Decode(2057996895), string.Empty);
		}
		// The result is cut at the first marker; text without a marker is returned whole.
		int index = value.IndexOf(StringDecoder.Decode(2057996878));
		if (index == -1)
		{
			return value;
		}
		return value.Substring(0, index);
	}
}
internal sealed class DoubleValue : ObjectNodeBase
{
	private double doubleValue;

	public double GetDouble()
	{
		return doubleValue;
	}

	public void SetDouble(double value)
	{
		doubleValue = value;
	}

	public override object GetValue()
	{
		return GetDouble();
	}

	public override void SetValue(object value)
	{
		SetDouble(Convert.ToDouble(value));
	}

	public override ObjectNodeBase Clone()
	{
		DoubleValue clone = new DoubleValue();
		clone.SetDouble(doubleValue);
		clone.SetTag(GetTag());
		return clone;
	}

	public override int GetKind()
	{
		return 23;
	}

	/// <summary>
	/// The tag is copied before the kind check, so an unsupported kind still overwrites the tag
	/// before throwing.
	/// </summary>
	public override ObjectNodeBase Assign(ObjectNodeBase x)
	{
		SetTag(x.GetTag());
		switch (x.GetKind())
		{
		case 23:
			SetDouble(((DoubleValue)x).GetDouble());
			break;
		case 14:
			SetDouble(((BoolNode)x).GetUInt32());
			break;
		case 6:
			SetDouble(((ByteNode)x).Value());
			break;
		case 1:
			SetDouble(((ShortVariant)x).GetShort());
			break;
		case 17:
			SetDouble(((Int64Value)x).GetInt64());
			break;
		case 19:
			SetDouble(((Int64Value2)x).GetUInt64());
			break;
		case 0:
			SetDouble(((BoolValue)x).GetInt32());
			break;
		case 18:
			SetDouble(((UShortValue)x).GetUShort());
			break;
		case 24:
			SetDouble((double)((DecimalValue)x).GetDecimal());
			break;
		case 10:
			SetDouble(((CharValue)x).GetChar());
			break;
		case 3:
			SetDouble(Convert.ToDouble(((ObjectValue)x).GetObject()));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
public sealed class DownloadForm : RibbonForm
{
	private IContainer components;

	private RibbonControl ribbonControl;

	private System.Windows.Forms.Timer timer;

	private LabelControl progressLabel;

	private ProgressBar progressBar;

	private LinkLabel openFileLink;

	public string DownloadUrl = string.Empty;

	public string TargetPath = string.Empty;

	public DownloadForm()
	{
		InitializeComponent();
	}

	public void DownloadFile()
	{
		try
		{
			HttpWebResponse httpWebResponse = (HttpWebResponse)WebRequest.Create(DownloadUrl).GetResponse();
			long totalLength = httpWebResponse.ContentLength;
			// Past 2 GB the bar counts in steps of several bytes, so that its range fits an int;
			// with no length (-1) its range is empty.
			long step = totalLength / int.MaxValue + 1;
			// Control updates go through ActInvoke because this method runs on a background task,
			// not the UI thread.
			CommonCore.Common.Extensions.ActInvoke(this, new Action(delegate()
			{
				this.progressBar.Maximum = (int)(Math.Max(totalLength, 0L) / step);
			}));
			Stream responseStream = httpWebResponse.GetResponseStream();
			Stream fileStream = new FileStream(TargetPath, FileMode.Create);
			long received = 0L;
			byte[] buffer = new byte[1024];
			int count = responseStream.Read(buffer, 0, buffer.Length);
			while (count > 0)
			{
				received += count;
				Application.DoEvents();
				fileStream.Write(buffer, 0, count);
				// Each pass copies the running total so each queued update keeps its own value,
				// not the still-growing counter.
				long bytesRead = received;
				CommonCore.Common.Extensions.ActInvoke(this, new Action(delegate()
				{
					this.progressBar.Value = (int)Math.Min(bytesRead / step, this.progressBar.Maximum);
				}));
				count = responseStream.Read(buffer, 0, buffer.Length);
				// The percentage uses the bytes received before the next read: 512 of 2048 bytes
				// shows 25.
				float percent = (float)bytesRead / totalLength * 100f;
				CommonCore.Common.Extensions.ActInvoke(this, new Action(delegate()
				{
					this.progressLabel.Text = "文件当前下载进度：" + percent + "%";
				}));
				Application.DoEvents();
			}
			fileStream.Close();
			responseStream.Close();
		}
		catch (Exception)
		{
			// Any failure leaves the method here, so the link below is never shown.
			throw;
		}
		// The link appears only after both streams are closed, so the file is complete when
		// revealed.
		CommonCore.Common.Extensions.ActInvoke(this, new Action(ShowOpenFileLink));
	}

	private void DownloadForm_Load(object sender, EventArgs e)
	{
		// The download runs on a task so Load returns and the window can paint while it proceeds.
		Task.Factory.StartNew(new Action(DownloadFile));
	}

	private void OpenFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start(StringDecoder.Decode(2057994699), StringDecoder.Decode(2057994686) + TargetPath);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		ribbonControl = new RibbonControl();
		timer = new System.Windows.Forms.Timer(components);
		progressLabel = new LabelControl();
		progressBar = new ProgressBar();
		openFileLink = new LinkLabel();
		((ISupportInitialize)ribbonControl).BeginInit();
		SuspendLayout();
		ribbonControl.ExpandCollapseItem.Id = 0;
		ribbonControl.Items.AddRange(new BarItem[1] { ribbonControl.ExpandCollapseItem });
		ribbonControl.Location = new Point(0, 0);
		ribbonControl.MaxItemId = 1;
		ribbonControl.Name = StringDecoder.Decode(2057997639);
		ribbonControl.ShowApplicationButton = DefaultBoolean.False;
		ribbonControl.ShowExpandCollapseButton = DefaultBoolean.False;
		ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
		ribbonControl.ShowToolbarCustomizeItem = false;
		ribbonControl.Size = new Size(486, 32);
		ribbonControl.Toolbar.ShowCustomizeItem = false;
		timer.Enabled = true;
		timer.Interval = 1000;
		progressLabel.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		progressLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		progressLabel.AutoSizeMode = LabelAutoSizeMode.None;
		progressLabel.Location = new Point(12, 54);
		progressLabel.Name = StringDecoder.Decode(2057997585);
		progressLabel.Size = new Size(462, 37);
		progressLabel.TabIndex = 18;
		progressLabel.Text = StringDecoder.Decode(2057994665);
		progressBar.Location = new Point(12, 127);
		progressBar.Name = StringDecoder.Decode(2057994624);
		progressBar.Size = new Size(462, 23);
		progressBar.TabIndex = 19;
		openFileLink.AutoSize = true;
		openFileLink.Location = new Point(204, 95);
		openFileLink.Name = StringDecoder.Decode(2057994615);
		openFileLink.Size = new Size(67, 14);
		openFileLink.TabIndex = 21;
		openFileLink.TabStop = true;
		openFileLink.Text = StringDecoder.Decode(2057994593);
		openFileLink.Visible = false;
		openFileLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenFileLink_LinkClicked);
		AutoScaleDimensions = new SizeF(7f, 14f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(486, 173);
		Controls.Add(openFileLink);
		Controls.Add(progressBar);
		Controls.Add(progressLabel);
		Controls.Add(ribbonControl);
		base.FormBorderEffect = FormBorderEffect.Default;
		MaximizeBox = false;
		Name = StringDecoder.Decode(2057994582);
		Ribbon = ribbonControl;
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringDecoder.Decode(2057994564);
		Load += new EventHandler(DownloadForm_Load);
		((ISupportInitialize)ribbonControl).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private void ShowOpenFileLink()
	{
		openFileLink.Visible = true;
	}
}
internal sealed class UShortValue : ObjectNodeBase
{
	private ushort ushortValue;

	public ushort GetUShort()
	{
		return ushortValue;
	}

	public void SetUShort(ushort value)
	{
		ushortValue = value;
	}

	public override object GetValue()
	{
		return GetUShort();
	}

	public override void SetValue(object value)
	{
		// Explicit casts keep the low 16 bits unless arithmetic is checked: int 70000 becomes 4464
		// and short -1 becomes 65535. Float and double casts drop the fraction.
		if (value is short)
		{
			SetUShort((ushort)(short)value);
			return;
		}
		if (value is int)
		{
			SetUShort((ushort)(int)value);
			return;
		}
		if (value is long)
		{
			SetUShort((ushort)(long)value);
			return;
		}
		if (value is uint)
		{
			SetUShort((ushort)(uint)value);
			return;
		}
		if (value is ulong)
		{
			SetUShort((ushort)(ulong)value);
			return;
		}
		if (value is float)
		{
			SetUShort((ushort)(float)value);
			return;
		}
		if (value is double)
		{
			SetUShort((ushort)(double)value);
			return;
		}
		// Other types go through Convert, which rounds and throws OverflowException when out of
		// range.
		SetUShort(Convert.ToUInt16(value));
	}

	public override ObjectNodeBase Clone()
	{
		UShortValue clone = new UShortValue();
		clone.SetUShort(ushortValue);
		clone.SetTag(GetTag());
		return clone;
	}

	public override int GetKind()
	{
		return 18;
	}

	public override ObjectNodeBase Assign(ObjectNodeBase x)
	{
		SetTag(x.GetTag());
		switch (x.GetKind())
		{
		case 22:
			SetUShort(Convert.ToByte(((ByteValue)x).GetSByte()));
			break;
		case 6:
			SetUShort(((ByteNode)x).Value());
			break;
		case 1:
			SetUShort((ushort)((ShortVariant)x).GetShort());
			break;
		case 17:
			SetUShort((ushort)((Int64Value)x).GetInt64());
			break;
		case 0:
			SetUShort((ushort)((BoolValue)x).GetInt32());
			break;
		case 18:
			SetUShort(((UShortValue)x).GetUShort());
			break;
		case 24:
			SetUShort((ushort)((DecimalValue)x).GetDecimal());
			break;
		case 19:
			SetUShort((ushort)((Int64Value2)x).GetUInt64());
			break;
		case 10:
			SetUShort(((CharValue)x).GetChar());
			break;
		case 21:
			// Unlike the double cast below, Convert rounds to the nearest even value: 2.6f gives
			// 3, while 2.6 gives 2.
			SetUShort(Convert.ToUInt16(((FloatValue)x).GetFloat()));
			break;
		case 3:
			SetUShort(Convert.ToUInt16(((ObjectValue)x).GetObject()));
			break;
		case 16:
			// On a 64-bit process this int conversion throws when the pointer does not fit in 32
			// bits.
			SetUShort((ushort)(int)((IntPtrValue)x).GetIntPtr());
			break;
		case 20:
			SetUShort((ushort)(uint)((NativeIntValue)x).GetUIntPtr());
			break;
		case 14:
			SetUShort((ushort)((BoolNode)x).GetUInt32());
			break;
		case 23:
			SetUShort((ushort)((DoubleValue)x).GetDouble());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
public sealed class InputDialog : RibbonForm
{
	private IContainer components;

	private RibbonControl ribbonControl;

	private RibbonStatusBar ribbonStatusBar;

	private LabelControl firstLabel;

	private SimpleButton okButton;

	private SimpleButton cancelButton;

	private TextEdit firstTextEdit;

	private LabelControl secondLabel;

	private TextEdit secondTextEdit;

	private LabelControl thirdLabel;

	private TextEdit thirdTextEdit;

	public InputDialog()
	{
		InitializeComponent();
	}

	public string GetSqlCatalog()
	{
		return firstTextEdit.Text;
	}

	public void SetSqlCatalog(string catalog)
	{
		firstTextEdit.Text = catalog;
	}

	public string GetSqlUser()
	{
		return secondTextEdit.Text;
	}

	public void SetSqlUser(string user)
	{
		secondTextEdit.Text = user;
	}

	public string GetSqlPassword()
	{
		return thirdTextEdit.Text;
	}

	public void SetSqlPassword(string password)
	{
		thirdTextEdit.Text = password;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ribbonControl = new RibbonControl();
		ribbonStatusBar = new RibbonStatusBar();
		firstLabel = new LabelControl();
		okButton = new SimpleButton();
		cancelButton = new SimpleButton();
		firstTextEdit = new TextEdit();
		secondLabel = new LabelControl();
		secondTextEdit = new TextEdit();
		thirdLabel = new LabelControl();
		thirdTextEdit = new TextEdit();
		((ISupportInitialize)ribbonControl).BeginInit();
		((ISupportInitialize)firstTextEdit.Properties).BeginInit();
		((ISupportInitialize)secondTextEdit.Properties).BeginInit();
		((ISupportInitialize)thirdTextEdit.Properties).BeginInit();
		SuspendLayout();
		ribbonControl.ExpandCollapseItem.Id = 0;
		ribbonControl.Items.AddRange(new BarItem[1] { ribbonControl.ExpandCollapseItem });
		ribbonControl.Location = new Point(0, 0);
		ribbonControl.MaxItemId = 1;
		ribbonControl.Name = StringDecoder.Decode(2057997639);
		ribbonControl.ShowApplicationButton = DefaultBoolean.False;
		ribbonControl.ShowExpandCollapseButton = DefaultBoolean.False;
		ribbonControl.ShowPageHeadersInFormCaption = DefaultBoolean.False;
		ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
		ribbonControl.ShowToolbarCustomizeItem = false;
		ribbonControl.Size = new Size(417, 32);
		ribbonControl.StatusBar = ribbonStatusBar;
		ribbonControl.Toolbar.ShowCustomizeItem = false;
		ribbonStatusBar.Location = new Point(0, 177);
		ribbonStatusBar.Name = StringDecoder.Decode(2057997616);
		ribbonStatusBar.Ribbon = ribbonControl;
		ribbonStatusBar.Size = new Size(417, 21);
		firstLabel.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		firstLabel.Location = new Point(26, 59);
		firstLabel.Name = StringDecoder.Decode(2057997585);
		firstLabel.Size = new Size(54, 12);
		firstLabel.TabIndex = 2;
		firstLabel.Text = StringDecoder.Decode(2058001109);
		okButton.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f);
		okButton.Appearance.Options.UseFont = true;
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(132, 139);
		okButton.Name = StringDecoder.Decode(2057997562);
		okButton.Size = new Size(70, 24);
		okButton.TabIndex = 3;
		okButton.Text = StringDecoder.Decode(2057997542);
		cancelButton.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f);
		cancelButton.Appearance.Options.UseFont = true;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(208, 139);
		cancelButton.Name = StringDecoder.Decode(2057997460);
		cancelButton.Size = new Size(70, 24);
		cancelButton.TabIndex = 4;
		cancelButton.Text = StringDecoder.Decode(2057997444);
		firstTextEdit.Location = new Point(87, 57);
		firstTextEdit.Name = StringDecoder.Decode(2058000820);
		firstTextEdit.Properties.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		firstTextEdit.Properties.Appearance.Options.UseFont = true;
		firstTextEdit.Size = new Size(294, 18);
		firstTextEdit.TabIndex = 0;
		secondLabel.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		secondLabel.Location = new Point(26, 83);
		secondLabel.Name = StringDecoder.Decode(2057995996);
		secondLabel.Size = new Size(54, 12);
		secondLabel.TabIndex = 2;
		secondLabel.Text = StringDecoder.Decode(2058000810);
		secondTextEdit.Location = new Point(87, 81);
		secondTextEdit.Name = StringDecoder.Decode(2058000795);
		secondTextEdit.Properties.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		secondTextEdit.Properties.Appearance.Options.UseFont = true;
		secondTextEdit.Size = new Size(294, 18);
		secondTextEdit.TabIndex = 1;
		thirdLabel.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		thirdLabel.Location = new Point(26, 107);
		thirdLabel.Name = StringDecoder.Decode(2057995420);
		thirdLabel.Size = new Size(42, 12);
		thirdLabel.TabIndex = 2;
		thirdLabel.Text = StringDecoder.Decode(2058000782);
		thirdTextEdit.Location = new Point(87, 105);
		thirdTextEdit.Name = StringDecoder.Decode(2058000767);
		thirdTextEdit.Properties.Appearance.Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		thirdTextEdit.Properties.Appearance.Options.UseFont = true;
		thirdTextEdit.Size = new Size(294, 18);
		thirdTextEdit.TabIndex = 2;
		base.AllowFormGlass = DefaultBoolean.False;
		base.Appearance.Options.UseFont = true;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = cancelButton;
		ClientSize = new Size(417, 198);
		Controls.Add(thirdTextEdit);
		Controls.Add(secondTextEdit);
		Controls.Add(firstTextEdit);
		Controls.Add(thirdLabel);
		Controls.Add(cancelButton);
		Controls.Add(secondLabel);
		Controls.Add(okButton);
		Controls.Add(firstLabel);
		Controls.Add(ribbonStatusBar);
		Controls.Add(ribbonControl);
		Font = new Font(StringDecoder.Decode(2057997610), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		base.FormBorderEffect = FormBorderEffect.Default;
		MaximizeBox = false;
		Name = StringDecoder.Decode(2058000751);
		Ribbon = ribbonControl;
		StartPosition = FormStartPosition.CenterScreen;
		StatusBar = ribbonStatusBar;
		Text = StringDecoder.Decode(2058000707);
		((ISupportInitialize)ribbonControl).EndInit();
		((ISupportInitialize)firstTextEdit.Properties).EndInit();
		((ISupportInitialize)secondTextEdit.Properties).EndInit();
		((ISupportInitialize)thirdTextEdit.Properties).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
internal sealed class ObjectValue : ObjectNodeBase
{
	private object objectValue;

	public object GetObject()
	{
		return objectValue;
	}

	public void SetObject(object value)
	{
		objectValue = value;
	}

	public override object GetValue()
	{
		return GetObject();
	}

	public override void SetValue(object value)
	{
		SetObject(value);
	}

	public override int GetKind()
	{
		return 3;
	}

	public override ObjectNodeBase Assign(ObjectNodeBase x)
	{
		SetTag(x.GetTag());
		// Any kind is accepted here; the value is taken as boxed by the source.
		SetObject(x.GetValue());
		return this;
	}

	public override ObjectNodeBase Clone()
	{
		ObjectValue clone = new ObjectValue();
		clone.SetObject(objectValue);
		clone.SetTag(GetTag());
		return clone;
	}
}
internal sealed partial class ByteBuffer : ListBase, IDisposable
{
	private List<byte> bytes = new List<byte>();

	public int Count
	{
		get
		{
			return bytes.Count;
		}
	}

	public void Clear()
	{
		bytes.Clear();
	}

	public ListBase CreateNew()
	{
		return new ByteBuffer();
	}

	public void Dispose()
	{
		// After Dispose the list is null, so any further call on this buffer throws.
		Clear();
		bytes = null;
	}

	public void GetAt(int index, out byte value)
	{
		// Stored bytes are encoded with their position, so reading must use the same index they
		// were written at.
		value = DecodeByte(bytes[index], index);
	}

	/// <summary>
	/// Writing past the end pads the gap with encoded zeros: with 2 entries, index 4 adds zeros at
	/// 2 and 3, then the value.
	/// </summary>
	public void SetAt(int index, ref byte value)
	{
		int count = bytes.Count;
		while (true)
		{
			if (count <= index)
			{
				if (count == index)
				{
					bytes.Add(EncodeByte(value, count));
					return;
				}
				bytes.Add(EncodeByte(0, count));
				count++;
				continue;
			}
			bytes[index] = EncodeByte(value, index);
			return;
		}
	}
}
internal sealed class ArrayValue : ComparableBase
{
	private Array array;

	private int[] indices;

	public Array GetArray()
	{
		return array;
	}

	public void SetArray(Array value)
	{
		array = value;
	}

	public int[] GetIndices()
	{
		return indices;
	}

	public void SetIndices(int[] value)
	{
		indices = value;
	}

	public override object GetElement()
	{
		// The index array must have one entry per dimension of the array.
		return GetArray().GetValue(GetIndices());
	}

	public override void SetElement(object value)
	{
		GetArray().SetValue(value, GetIndices());
	}

	public override ObjectNodeBase Clone()
	{
		ArrayValue clone = new ArrayValue();
		// The clone shares the same array, so element writes through either one are seen by both.
		clone.SetArray(GetArray());
		clone.SetIndices(GetIndices());
		clone.SetSlot(GetSlot());
		clone.SetTag(GetTag());
		return clone;
	}

	public override int GetKind()
	{
		return 12;
	}

	public override ObjectNodeBase CopyFrom(ObjectNodeBase x)
	{
		SetTag(x.GetTag());
		int kind = x.GetKind();
		if (kind != 12)
		{
			throw new ArgumentOutOfRangeException();
		}
		ArrayValue other = (ArrayValue)x;
		SetArray(other.GetArray());
		SetIndices(other.GetIndices());
		SetSlot(other.GetSlot());
		return this;
	}

	public override bool IsValueEqual(ComparableBase n)
	{
		ArrayValue other = (ArrayValue)n;
		// Equal only when both refer to the same array instance and hold equal indices.
		return GetArray() == other.GetArray() && ArrayEquality.ArraysEqual(GetIndices(), other.GetIndices());
	}
}
