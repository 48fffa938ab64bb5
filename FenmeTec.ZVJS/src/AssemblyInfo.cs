using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Общая информация об этой сборке предоставляется следующим набором
// атрибутов. Измените значения этих атрибутов, чтобы изменить сведения,
// связанные со сборкой.
[assembly: AssemblyTitle("FenmeTec.ZVJS")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("brivoVo s. r. o.")]
[assembly: AssemblyProduct("FenmeTec.ZVJS")]
[assembly: AssemblyCopyright("Copyright © brivoVo 2021")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Параметр ComVisible со значением FALSE делает типы в сборке невидимыми
// для COM-компонентов. Если необходимо обратиться к типу в этой сборке через
// COM, задайте атрибуту ComVisible значение TRUE для этого типа.
[assembly: ComVisible(false)]

// Следующий GUID служит для идентификации библиотеки типов, если этот проект будет видимым для COM-объектов
[assembly: Guid("68159248-af0c-4bba-a372-3a5881fbc04c")]

// Версия сборки определяется следующими четырьмя значениями:
//
//      Основной номер версии
//      Дополнительный номер версии
//      Номер билда
//      Редакция
//
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
