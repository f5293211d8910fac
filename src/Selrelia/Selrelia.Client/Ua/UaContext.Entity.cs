public partial class UaEntity : Entitas.Entity { }
