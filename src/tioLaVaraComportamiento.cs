/// <summary>
/// Tio la vara enemy: takes damage, dies and drops items as the enemigoEstado it is.
/// </summary>
public class tioLaVaraComportamiento : enemigoEstado { }
