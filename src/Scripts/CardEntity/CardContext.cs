/*
 * Defines the Entitas context attribute that names the generated context "Card".
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CardAttribute : ContextAttribute
{
    public CardAttribute() : base("Card") { }
}

//代码生成器要求必须定义特性类，需要定义新的context名称，就必须增加一个对应的特性类，不然无法生成新context。
