/*
 * Lets subclasses act as string-valued enumerations: on construction, the public instance fields
 * declared by the concrete subclass are set to their own names.
 */
using System;

namespace SHARP.Advance.Win.Common {
    /// <summary>
    /// メッセージのstatic変数を返す基底クラス
    /// C#のenumは文字列を格納できないためenumの代替（参照型のenum）として使用する
    /// constに値を格納すると足りなくなるため
    /// </summary>
    public class BaseFieldEnum {

        /// <summary>
        /// 子クラスのフィールドにフィールド名をフィールド値として設定する
        /// </summary>
       public BaseFieldEnum() {
            Type t = this.GetType();
            // DeclaredOnly limits this to fields of the runtime type itself; static and non-public
            // fields are untouched, and readonly fields can still be set through reflection.
            System.Reflection.FieldInfo[] fs = t.GetFields(System.Reflection.BindingFlags.Public
                                                            | System.Reflection.BindingFlags.Instance
                                                            | System.Reflection.BindingFlags.GetField
                                                            | System.Reflection.BindingFlags.DeclaredOnly);
            foreach (System.Reflection.FieldInfo f in fs) {
                f.SetValue(this, f.Name);
            }
        }
    }


}
