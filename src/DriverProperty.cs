using System;
using System.Text;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_IXVARO
{
    /// <summary>
    /// DriverPropertyクラスです。
    /// </summary>
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        /// <summary>
        /// Overwritten by every NewGUI call, so it holds the ID of the most recent request, not one
        /// per driver instance.
        /// </summary>
        public static UInt32 DriverID_Native = 0;
        /// <summary>
        /// Set by the constructor; if several instances exist, it refers to the last one
        /// constructed.
        /// </summary>
        public static DriverProperty DrvProperty = null;
        /// <summary>
        /// メソッド名   ：DriverProperty
        /// 処理概要      ：コンストラクタです。
        /// 引数　　　　：なし
        /// 戻り値        ：なし
        /// 作成日　　　　：2008/02/XX
        /// </summary>
        public DriverProperty()
        {
            DrvProperty = this;
        }
        /// <summary>
        /// メソッド名    ：NewGUI
        /// 処理概要      ：GUIインスタンスを作成します。Group文字列毎に作成します。
        /// 引数          ：DriverID          ドライバID
        /// 引数          ：Group             グループ文字列(″gui″文字列を含む)
        /// 戻り値        ：オブジェクト　　　 IDriverControlクラスを実装したオブジェクトのインスタンス。
        /// 作成日        ：2008/02/XX
        /// </summary>
        public override IDriverControl NewGUI(uint DriverID, string Group)
        {
            DriverID_Native = DriverID;
            IDriverControl idrvctrl = null;

            // Group must match one of these strings exactly, with the same case; any other value
            // leaves idrvctrl null and NewGUI returns null.
            if (Group == "guiportsio")
            {
                //ユーザノード／ポート設定
                idrvctrl = new PortSIOControl();
            }
            else if (Group == "guimachinesio")
            {
                //ノード設定
                idrvctrl = new MOD_IXVARO_MachineControl();
            }
            else if (Group == "guibitdevice")
            {
                //ビットデバイス設定
                idrvctrl = new MOD_IXVARO_DeviceControl();
            }
            else if (Group == "guiworddevice")
            {
                //ワードデバイス設定
                idrvctrl = new MOD_IXVARO_DeviceControl();
            }
            else if (Group == "guidsystemdevice")
            {
                //システムデバイス設定
                idrvctrl = new MOD_IXVARO_DeviceControl();
            }

            if (idrvctrl == null)
                return null;

            // The cast assumes every control created above derives from DriverControl; a type that
            // only implements IDriverControl would throw InvalidCastException here.
            BradeVel.BaseClasses.EditDriver.DriverControl drvctrl = (BradeVel.BaseClasses.EditDriver.DriverControl)idrvctrl;
            drvctrl.DriverAPIs = this.DriverAPIs(DriverID);
            drvctrl.Group = Group;

            // The warning is shown only after DriverAPIs and Group are set, so the control is
            // fully configured when it runs.
            if (Group == "guimachinesio")
            {
                MOD_IXVARO_MachineControl mc = (MOD_IXVARO_MachineControl)idrvctrl;
                mc.DisplayAsciiWarningText();
            }
            return idrvctrl;
        }
        /// <summary>
        /// メソッド名    ：InQuiry  
        /// 処理概要      ：Javaに照会情報（I/O番号など）を返します。このメソッドは、GUIプロジェクト生成で使用されますので変更しないでください。
        /// 引数          ：DriverID          ドライバID
        /// 引数          ：Key               照会キー(　″[″文字列を含む)
        /// 戻り値        ：uint              基底クラスの照会結果。
        /// 作成日　      ：2008/02/XX　
        /// </summary>
        public override uint InQuiry(uint DriverID, string Key)
        {
            return base.InQuiry(DriverID, Key);
        }
        /// <summary>
        /// メソッド名    ：GetPropertySummary
        /// 処理概要      ：Javaからの要求で要約情報を作成して返します。
        /// 引数　　　　 ：DriverID          ドライバID
        /// 引数　　　　 ：Key               要約要求キー　″[node,summary]″
        /// 戻り値　      ：オブジェクト      u32,double,文字列
        /// 作成日　      ：2008/02/XX　
        /// </summary>
        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            // Only the two keys below produce a summary; any other key, or a null control, returns
            // null.
            DriverControl control = null ;

            switch (strKey)
            {
                case "[node,summary]":
                    // Building the node summary goes through NewGUI, so it also updates
                    // DriverID_Native and runs the ASCII warning step.
                    control = this.NewGUI(DriverID, "guimachinesio") as DriverControl;
                    break;
                case "[sio,summary]":
                    control = this.NewGUI(DriverID, "guiportsio") as DriverControl;
                    break;
                default:
                    break;
            }
            if (control == null)
                return null;

            return control.GetSummary();
        }
        /// <summary>
        /// メソッド名    ：GetPropertyName
        /// 処理概要      ：Javaからのドライバ名称要求にたいして、ドライバ名称を返す。
        /// 引数　　　　 ：DriverID          ドライバのID
        /// 戻り値　      ：オブジェクト      文字列
        /// </summary>
        public override object GetPropertyName(uint DriverID)
        {
            // The resource base name is built from the runtime type's namespace, so a subclass in
            // another namespace would look for a different resource.
            string strResName = string.Format("{0}.MOD_IXVARO_String", this.GetType().Namespace);
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());
            // Returns null if the resource has no "Name" entry.
            return rm.GetString("Name");
        }
        /// <summary>
        /// メソッド名    ：GetPropertyMakerName
        /// 処理概要      ：Javaからのメーカー名称要求にたいして、メーカー名称を返す。
        /// 引数　　　　 ：DriverID          ドライバのID
        /// 戻り値　      ：オブジェクト      文字列
        /// </summary>
        public override object GetPropertyMakerName(uint DriverID)
        {
            string strResName = string.Format("{0}.MOD_IXVARO_String", this.GetType().Namespace);
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());
            return rm.GetString("MakerName");
        }    
    }
}
