/*
 * Supplies a fixed lookup grid through the inherited TableBase members. The only constructor sets
 * Comment to a label and fills Data with an 11 by 14 by 8 array of nullable floats, and nothing is
 * computed at run time. The first index picks a ctbar slice, the second a te row and the third a
 * twet column. Row 0 and column 0 of each slice hold the axis values, not results. Any reading or
 * lookup over Data happens outside this file, so this class only supplies the numbers.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Visible only inside its assembly. The constructor builds a new array on every call, so each
    /// instance holds its own grid rather than a shared static one. The slices run over ctbar 30 to
    /// 130 in steps of 10. The rows run over te at -25, -20, -15, -10, -5, -2.5, 0, 2, 5, 6, 7.5,
    /// 10 and 15. The columns run over twet at 15, 17, 19, 20, 21, 23 and 25, and every slice
    /// repeats that same twet header. Every cell is built with a value, so no entry in this table
    /// is null.
    /// </summary>
    internal class OUHeatingPowerInput8HP6N : TableBase
  {
    /// <summary>
    /// 初期化
    /// </summary>
    public OUHeatingPowerInput8HP6N()
      : base()
    {
      // Comment takes a file-name string as its label, and nothing in this class reads it. In the
      // array below, Data[s,0,0] holds the ctbar of slice s, Data[s,0,c] the twet of column c and
      // Data[s,r,0] the te of row r. Results therefore sit where r and c are both 1 or more. For
      // example, Data[0,1,1] is 2.42 at ctbar 30, te -25 and twet 15, and Data[10,13,7] is 4.19 at
      // ctbar 130, te 15 and twet 25. C# needs every nested block of a rectangular initializer to
      // have the same length, so a new row or column must go into all 11 slices or the file will
      // not compile.
      this.Comment = "TD831159-01_captable2way6Nstandard.pdf";
      //0:ctbar, 1:te, 2:twet
      this.Data = new Nullable<float>[,,] 
      {
{{new Nullable<float>(30), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(2.42f), new Nullable<float>(2.38f), new Nullable<float>(2.32f), new Nullable<float>(2.3f), new Nullable<float>(2.26f), new Nullable<float>(2.2f), new Nullable<float>(2.14f)},
 {new Nullable<float>(-20), new Nullable<float>(2.26f), new Nullable<float>(2.24f), new Nullable<float>(2.21f), new Nullable<float>(2.18f), new Nullable<float>(2.15f), new Nullable<float>(2.08f), new Nullable<float>(2.01f)},
 {new Nullable<float>(-15), new Nullable<float>(2.1f), new Nullable<float>(2.08f), new Nullable<float>(2.06f), new Nullable<float>(2.04f), new Nullable<float>(2.02f), new Nullable<float>(1.96f), new Nullable<float>(1.87f)},
 {new Nullable<float>(-10), new Nullable<float>(1.9f), new Nullable<float>(1.87f), new Nullable<float>(1.82f), new Nullable<float>(1.8f), new Nullable<float>(1.76f), new Nullable<float>(1.7f), new Nullable<float>(1.62f)},
 {new Nullable<float>(-5), new Nullable<float>(1.55f), new Nullable<float>(1.53f), new Nullable<float>(1.5f), new Nullable<float>(1.48f), new Nullable<float>(1.46f), new Nullable<float>(1.41f), new Nullable<float>(1.36f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(1.38f), new Nullable<float>(1.36f), new Nullable<float>(1.35f), new Nullable<float>(1.33f), new Nullable<float>(1.32f), new Nullable<float>(1.28f), new Nullable<float>(1.24f)},
 {new Nullable<float>(0), new Nullable<float>(1.21f), new Nullable<float>(1.21f), new Nullable<float>(1.2f), new Nullable<float>(1.19f), new Nullable<float>(1.18f), new Nullable<float>(1.16f), new Nullable<float>(1.12f)},
 {new Nullable<float>(2), new Nullable<float>(1.18f), new Nullable<float>(1.12f), new Nullable<float>(1.09f), new Nullable<float>(1.08f), new Nullable<float>(1.07f), new Nullable<float>(1.05f), new Nullable<float>(1.03f)},
 {new Nullable<float>(5), new Nullable<float>(1.18f), new Nullable<float>(1.12f), new Nullable<float>(1.06f), new Nullable<float>(1.03f), new Nullable<float>(1), new Nullable<float>(0.94f), new Nullable<float>(0.9f)},
 {new Nullable<float>(6), new Nullable<float>(1.18f), new Nullable<float>(1.12f), new Nullable<float>(1.06f), new Nullable<float>(1.03f), new Nullable<float>(1), new Nullable<float>(0.94f), new Nullable<float>(0.88f)},
 {new Nullable<float>(7.5f), new Nullable<float>(1.18f), new Nullable<float>(1.12f), new Nullable<float>(1.06f), new Nullable<float>(1.03f), new Nullable<float>(1), new Nullable<float>(0.94f), new Nullable<float>(0.88f)},
 {new Nullable<float>(10), new Nullable<float>(1.18f), new Nullable<float>(1.12f), new Nullable<float>(1.06f), new Nullable<float>(1.03f), new Nullable<float>(1), new Nullable<float>(0.94f), new Nullable<float>(0.88f)},
 {new Nullable<float>(15), new Nullable<float>(1.18f), new Nullable<float>(1.12f), new Nullable<float>(1.06f), new Nullable<float>(1.03f), new Nullable<float>(1), new Nullable<float>(0.94f), new Nullable<float>(0.88f)}},
{{new Nullable<float>(40), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(3.18f), new Nullable<float>(3.11f), new Nullable<float>(3.02f), new Nullable<float>(2.98f), new Nullable<float>(2.94f), new Nullable<float>(2.84f), new Nullable<float>(2.75f)},
 {new Nullable<float>(-20), new Nullable<float>(3), new Nullable<float>(2.95f), new Nullable<float>(2.89f), new Nullable<float>(2.84f), new Nullable<float>(2.79f), new Nullable<float>(2.69f), new Nullable<float>(2.59f)},
 {new Nullable<float>(-15), new Nullable<float>(2.79f), new Nullable<float>(2.75f), new Nullable<float>(2.7f), new Nullable<float>(2.66f), new Nullable<float>(2.63f), new Nullable<float>(2.54f), new Nullable<float>(2.43f)},
 {new Nullable<float>(-10), new Nullable<float>(2.54f), new Nullable<float>(2.51f), new Nullable<float>(2.47f), new Nullable<float>(2.44f), new Nullable<float>(2.41f), new Nullable<float>(2.34f), new Nullable<float>(2.24f)},
 {new Nullable<float>(-5), new Nullable<float>(2.24f), new Nullable<float>(2.21f), new Nullable<float>(2.15f), new Nullable<float>(2.11f), new Nullable<float>(2.07f), new Nullable<float>(1.98f), new Nullable<float>(1.89f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(2.04f), new Nullable<float>(1.99f), new Nullable<float>(1.93f), new Nullable<float>(1.9f), new Nullable<float>(1.87f), new Nullable<float>(1.8f), new Nullable<float>(1.72f)},
 {new Nullable<float>(0), new Nullable<float>(1.8f), new Nullable<float>(1.77f), new Nullable<float>(1.73f), new Nullable<float>(1.7f), new Nullable<float>(1.68f), new Nullable<float>(1.62f), new Nullable<float>(1.55f)},
 {new Nullable<float>(2), new Nullable<float>(1.62f), new Nullable<float>(1.6f), new Nullable<float>(1.57f), new Nullable<float>(1.55f), new Nullable<float>(1.53f), new Nullable<float>(1.48f), new Nullable<float>(1.42f)},
 {new Nullable<float>(5), new Nullable<float>(1.51f), new Nullable<float>(1.43f), new Nullable<float>(1.35f), new Nullable<float>(1.33f), new Nullable<float>(1.32f), new Nullable<float>(1.28f), new Nullable<float>(1.24f)},
 {new Nullable<float>(6), new Nullable<float>(1.51f), new Nullable<float>(1.43f), new Nullable<float>(1.35f), new Nullable<float>(1.3f), new Nullable<float>(1.27f), new Nullable<float>(1.22f), new Nullable<float>(1.18f)},
 {new Nullable<float>(7.5f), new Nullable<float>(1.51f), new Nullable<float>(1.43f), new Nullable<float>(1.35f), new Nullable<float>(1.3f), new Nullable<float>(1.27f), new Nullable<float>(1.18f), new Nullable<float>(1.1f)},
 {new Nullable<float>(10), new Nullable<float>(1.51f), new Nullable<float>(1.43f), new Nullable<float>(1.35f), new Nullable<float>(1.3f), new Nullable<float>(1.27f), new Nullable<float>(1.18f), new Nullable<float>(1.1f)},
 {new Nullable<float>(15), new Nullable<float>(1.51f), new Nullable<float>(1.43f), new Nullable<float>(1.35f), new Nullable<float>(1.3f), new Nullable<float>(1.27f), new Nullable<float>(1.18f), new Nullable<float>(1.1f)}},
{{new Nullable<float>(50), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(4.06f), new Nullable<float>(3.92f), new Nullable<float>(3.79f), new Nullable<float>(3.72f), new Nullable<float>(3.66f), new Nullable<float>(3.52f), new Nullable<float>(3.38f)},
 {new Nullable<float>(-20), new Nullable<float>(3.85f), new Nullable<float>(3.75f), new Nullable<float>(3.62f), new Nullable<float>(3.55f), new Nullable<float>(3.47f), new Nullable<float>(3.33f), new Nullable<float>(3.19f)},
 {new Nullable<float>(-15), new Nullable<float>(3.6f), new Nullable<float>(3.51f), new Nullable<float>(3.41f), new Nullable<float>(3.35f), new Nullable<float>(3.29f), new Nullable<float>(3.15f), new Nullable<float>(3)},
 {new Nullable<float>(-10), new Nullable<float>(3.31f), new Nullable<float>(3.23f), new Nullable<float>(3.13f), new Nullable<float>(3.09f), new Nullable<float>(3.04f), new Nullable<float>(2.93f), new Nullable<float>(2.81f)},
 {new Nullable<float>(-5), new Nullable<float>(2.95f), new Nullable<float>(2.88f), new Nullable<float>(2.81f), new Nullable<float>(2.76f), new Nullable<float>(2.72f), new Nullable<float>(2.62f), new Nullable<float>(2.48f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(2.75f), new Nullable<float>(2.69f), new Nullable<float>(2.61f), new Nullable<float>(2.58f), new Nullable<float>(2.52f), new Nullable<float>(2.39f), new Nullable<float>(2.26f)},
 {new Nullable<float>(0), new Nullable<float>(2.52f), new Nullable<float>(2.45f), new Nullable<float>(2.36f), new Nullable<float>(2.31f), new Nullable<float>(2.26f), new Nullable<float>(2.15f), new Nullable<float>(2.04f)},
 {new Nullable<float>(2), new Nullable<float>(2.29f), new Nullable<float>(2.22f), new Nullable<float>(2.15f), new Nullable<float>(2.11f), new Nullable<float>(2.07f), new Nullable<float>(1.98f), new Nullable<float>(1.87f)},
 {new Nullable<float>(5), new Nullable<float>(1.95f), new Nullable<float>(1.9f), new Nullable<float>(1.85f), new Nullable<float>(1.82f), new Nullable<float>(1.79f), new Nullable<float>(1.72f), new Nullable<float>(1.64f)},
 {new Nullable<float>(6), new Nullable<float>(1.84f), new Nullable<float>(1.8f), new Nullable<float>(1.75f), new Nullable<float>(1.73f), new Nullable<float>(1.7f), new Nullable<float>(1.64f), new Nullable<float>(1.57f)},
 {new Nullable<float>(7.5f), new Nullable<float>(1.84f), new Nullable<float>(1.74f), new Nullable<float>(1.63f), new Nullable<float>(1.59f), new Nullable<float>(1.57f), new Nullable<float>(1.52f), new Nullable<float>(1.45f)},
 {new Nullable<float>(10), new Nullable<float>(1.84f), new Nullable<float>(1.74f), new Nullable<float>(1.63f), new Nullable<float>(1.58f), new Nullable<float>(1.53f), new Nullable<float>(1.43f), new Nullable<float>(1.33f)},
 {new Nullable<float>(15), new Nullable<float>(1.84f), new Nullable<float>(1.74f), new Nullable<float>(1.63f), new Nullable<float>(1.58f), new Nullable<float>(1.53f), new Nullable<float>(1.43f), new Nullable<float>(1.33f)}},
{{new Nullable<float>(60), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.05f), new Nullable<float>(4.85f), new Nullable<float>(4.65f), new Nullable<float>(4.55f), new Nullable<float>(4.45f), new Nullable<float>(4.25f), new Nullable<float>(4.06f)},
 {new Nullable<float>(-20), new Nullable<float>(4.84f), new Nullable<float>(4.64f), new Nullable<float>(4.43f), new Nullable<float>(4.33f), new Nullable<float>(4.24f), new Nullable<float>(4.03f), new Nullable<float>(3.83f)},
 {new Nullable<float>(-15), new Nullable<float>(4.56f), new Nullable<float>(4.39f), new Nullable<float>(4.22f), new Nullable<float>(4.12f), new Nullable<float>(4.02f), new Nullable<float>(3.81f), new Nullable<float>(3.61f)},
 {new Nullable<float>(-10), new Nullable<float>(4.23f), new Nullable<float>(4.07f), new Nullable<float>(3.91f), new Nullable<float>(3.83f), new Nullable<float>(3.75f), new Nullable<float>(3.57f), new Nullable<float>(3.39f)},
 {new Nullable<float>(-5), new Nullable<float>(3.81f), new Nullable<float>(3.68f), new Nullable<float>(3.53f), new Nullable<float>(3.46f), new Nullable<float>(3.39f), new Nullable<float>(3.23f), new Nullable<float>(3.06f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(3.57f), new Nullable<float>(3.45f), new Nullable<float>(3.32f), new Nullable<float>(3.24f), new Nullable<float>(3.17f), new Nullable<float>(3.02f), new Nullable<float>(2.87f)},
 {new Nullable<float>(0), new Nullable<float>(3.31f), new Nullable<float>(3.19f), new Nullable<float>(3.07f), new Nullable<float>(3.01f), new Nullable<float>(2.94f), new Nullable<float>(2.78f), new Nullable<float>(2.6f)},
 {new Nullable<float>(2), new Nullable<float>(3.08f), new Nullable<float>(2.97f), new Nullable<float>(2.84f), new Nullable<float>(2.77f), new Nullable<float>(2.7f), new Nullable<float>(2.55f), new Nullable<float>(2.39f)},
 {new Nullable<float>(5), new Nullable<float>(2.66f), new Nullable<float>(2.56f), new Nullable<float>(2.46f), new Nullable<float>(2.41f), new Nullable<float>(2.35f), new Nullable<float>(2.22f), new Nullable<float>(2.1f)},
 {new Nullable<float>(6), new Nullable<float>(2.53f), new Nullable<float>(2.44f), new Nullable<float>(2.34f), new Nullable<float>(2.29f), new Nullable<float>(2.24f), new Nullable<float>(2.13f), new Nullable<float>(2.01f)},
 {new Nullable<float>(7.5f), new Nullable<float>(2.32f), new Nullable<float>(2.25f), new Nullable<float>(2.16f), new Nullable<float>(2.12f), new Nullable<float>(2.07f), new Nullable<float>(1.97f), new Nullable<float>(1.87f)},
 {new Nullable<float>(10), new Nullable<float>(2.16f), new Nullable<float>(2.04f), new Nullable<float>(1.92f), new Nullable<float>(1.86f), new Nullable<float>(1.81f), new Nullable<float>(1.74f), new Nullable<float>(1.65f)},
 {new Nullable<float>(15), new Nullable<float>(2.16f), new Nullable<float>(2.04f), new Nullable<float>(1.92f), new Nullable<float>(1.86f), new Nullable<float>(1.8f), new Nullable<float>(1.68f), new Nullable<float>(1.55f)}},
{{new Nullable<float>(70), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.84f), new Nullable<float>(5.61f), new Nullable<float>(5.38f), new Nullable<float>(5.26f), new Nullable<float>(5.14f), new Nullable<float>(4.91f), new Nullable<float>(4.68f)},
 {new Nullable<float>(-20), new Nullable<float>(5.96f), new Nullable<float>(5.67f), new Nullable<float>(5.38f), new Nullable<float>(5.24f), new Nullable<float>(5.1f), new Nullable<float>(4.82f), new Nullable<float>(4.54f)},
 {new Nullable<float>(-15), new Nullable<float>(5.68f), new Nullable<float>(5.39f), new Nullable<float>(5.11f), new Nullable<float>(4.97f), new Nullable<float>(4.83f), new Nullable<float>(4.55f), new Nullable<float>(4.28f)},
 {new Nullable<float>(-10), new Nullable<float>(5.32f), new Nullable<float>(5.06f), new Nullable<float>(4.81f), new Nullable<float>(4.68f), new Nullable<float>(4.55f), new Nullable<float>(4.28f), new Nullable<float>(4.01f)},
 {new Nullable<float>(-5), new Nullable<float>(4.84f), new Nullable<float>(4.61f), new Nullable<float>(4.38f), new Nullable<float>(4.26f), new Nullable<float>(4.15f), new Nullable<float>(3.91f), new Nullable<float>(3.68f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(4.56f), new Nullable<float>(4.35f), new Nullable<float>(4.13f), new Nullable<float>(4.02f), new Nullable<float>(3.91f), new Nullable<float>(3.69f), new Nullable<float>(3.46f)},
 {new Nullable<float>(0), new Nullable<float>(4.26f), new Nullable<float>(4.06f), new Nullable<float>(3.85f), new Nullable<float>(3.75f), new Nullable<float>(3.65f), new Nullable<float>(3.44f), new Nullable<float>(3.23f)},
 {new Nullable<float>(2), new Nullable<float>(3.99f), new Nullable<float>(3.8f), new Nullable<float>(3.61f), new Nullable<float>(3.51f), new Nullable<float>(3.41f), new Nullable<float>(3.21f), new Nullable<float>(2.98f)},
 {new Nullable<float>(5), new Nullable<float>(3.52f), new Nullable<float>(3.35f), new Nullable<float>(3.17f), new Nullable<float>(3.09f), new Nullable<float>(2.99f), new Nullable<float>(2.81f), new Nullable<float>(2.62f)},
 {new Nullable<float>(6), new Nullable<float>(3.34f), new Nullable<float>(3.19f), new Nullable<float>(3.02f), new Nullable<float>(2.94f), new Nullable<float>(2.86f), new Nullable<float>(2.69f), new Nullable<float>(2.51f)},
 {new Nullable<float>(7.5f), new Nullable<float>(3.1f), new Nullable<float>(2.95f), new Nullable<float>(2.81f), new Nullable<float>(2.73f), new Nullable<float>(2.66f), new Nullable<float>(2.5f), new Nullable<float>(2.34f)},
 {new Nullable<float>(10), new Nullable<float>(2.7f), new Nullable<float>(2.58f), new Nullable<float>(2.47f), new Nullable<float>(2.41f), new Nullable<float>(2.34f), new Nullable<float>(2.21f), new Nullable<float>(2.08f)},
 {new Nullable<float>(15), new Nullable<float>(2.49f), new Nullable<float>(2.35f), new Nullable<float>(2.2f), new Nullable<float>(2.13f), new Nullable<float>(2.06f), new Nullable<float>(1.92f), new Nullable<float>(1.78f)}},
{{new Nullable<float>(80), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.64f), new Nullable<float>(5.4f), new Nullable<float>(5.15f), new Nullable<float>(5.03f), new Nullable<float>(4.9f), new Nullable<float>(4.66f), new Nullable<float>(4.42f)},
 {new Nullable<float>(-20), new Nullable<float>(5.79f), new Nullable<float>(5.53f), new Nullable<float>(5.28f), new Nullable<float>(5.15f), new Nullable<float>(5.01f), new Nullable<float>(4.76f), new Nullable<float>(4.5f)},
 {new Nullable<float>(-15), new Nullable<float>(5.98f), new Nullable<float>(5.7f), new Nullable<float>(5.43f), new Nullable<float>(5.29f), new Nullable<float>(5.15f), new Nullable<float>(4.88f), new Nullable<float>(4.59f)},
 {new Nullable<float>(-10), new Nullable<float>(6.21f), new Nullable<float>(5.92f), new Nullable<float>(5.62f), new Nullable<float>(5.47f), new Nullable<float>(5.33f), new Nullable<float>(5.02f), new Nullable<float>(4.71f)},
 {new Nullable<float>(-5), new Nullable<float>(6.05f), new Nullable<float>(5.7f), new Nullable<float>(5.36f), new Nullable<float>(5.19f), new Nullable<float>(5.02f), new Nullable<float>(4.69f), new Nullable<float>(4.36f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(5.73f), new Nullable<float>(5.4f), new Nullable<float>(5.07f), new Nullable<float>(4.91f), new Nullable<float>(4.75f), new Nullable<float>(4.43f), new Nullable<float>(4.13f)},
 {new Nullable<float>(0), new Nullable<float>(5.37f), new Nullable<float>(5.06f), new Nullable<float>(4.76f), new Nullable<float>(4.61f), new Nullable<float>(4.46f), new Nullable<float>(4.16f), new Nullable<float>(3.86f)},
 {new Nullable<float>(2), new Nullable<float>(5.05f), new Nullable<float>(4.77f), new Nullable<float>(4.48f), new Nullable<float>(4.34f), new Nullable<float>(4.2f), new Nullable<float>(3.91f), new Nullable<float>(3.63f)},
 {new Nullable<float>(5), new Nullable<float>(4.51f), new Nullable<float>(4.25f), new Nullable<float>(3.99f), new Nullable<float>(3.86f), new Nullable<float>(3.73f), new Nullable<float>(3.47f), new Nullable<float>(3.21f)},
 {new Nullable<float>(6), new Nullable<float>(4.3f), new Nullable<float>(4.06f), new Nullable<float>(3.81f), new Nullable<float>(3.69f), new Nullable<float>(3.57f), new Nullable<float>(3.32f), new Nullable<float>(3.07f)},
 {new Nullable<float>(7.5f), new Nullable<float>(4), new Nullable<float>(3.78f), new Nullable<float>(3.55f), new Nullable<float>(3.44f), new Nullable<float>(3.33f), new Nullable<float>(3.1f), new Nullable<float>(2.87f)},
 {new Nullable<float>(10), new Nullable<float>(3.51f), new Nullable<float>(3.33f), new Nullable<float>(3.14f), new Nullable<float>(3.05f), new Nullable<float>(2.95f), new Nullable<float>(2.76f), new Nullable<float>(2.56f)},
 {new Nullable<float>(15), new Nullable<float>(2.82f), new Nullable<float>(2.65f), new Nullable<float>(2.49f), new Nullable<float>(2.41f), new Nullable<float>(2.33f), new Nullable<float>(2.16f), new Nullable<float>(2.01f)}},
{{new Nullable<float>(90), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.58f), new Nullable<float>(5.32f), new Nullable<float>(5.06f), new Nullable<float>(4.93f), new Nullable<float>(4.8f), new Nullable<float>(4.54f), new Nullable<float>(4.29f)},
 {new Nullable<float>(-20), new Nullable<float>(5.72f), new Nullable<float>(5.45f), new Nullable<float>(5.18f), new Nullable<float>(5.04f), new Nullable<float>(4.9f), new Nullable<float>(4.64f), new Nullable<float>(4.37f)},
 {new Nullable<float>(-15), new Nullable<float>(5.9f), new Nullable<float>(5.61f), new Nullable<float>(5.33f), new Nullable<float>(5.18f), new Nullable<float>(5.04f), new Nullable<float>(4.75f), new Nullable<float>(4.47f)},
 {new Nullable<float>(-10), new Nullable<float>(6.11f), new Nullable<float>(5.81f), new Nullable<float>(5.51f), new Nullable<float>(5.36f), new Nullable<float>(5.21f), new Nullable<float>(4.9f), new Nullable<float>(4.59f)},
 {new Nullable<float>(-5), new Nullable<float>(6.38f), new Nullable<float>(6.07f), new Nullable<float>(5.74f), new Nullable<float>(5.58f), new Nullable<float>(5.42f), new Nullable<float>(5.09f), new Nullable<float>(4.76f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(6.52f), new Nullable<float>(6.19f), new Nullable<float>(5.86f), new Nullable<float>(5.69f), new Nullable<float>(5.53f), new Nullable<float>(5.2f), new Nullable<float>(4.86f)},
 {new Nullable<float>(0), new Nullable<float>(6.65f), new Nullable<float>(6.21f), new Nullable<float>(5.79f), new Nullable<float>(5.57f), new Nullable<float>(5.37f), new Nullable<float>(4.96f), new Nullable<float>(4.57f)},
 {new Nullable<float>(2), new Nullable<float>(6.28f), new Nullable<float>(5.87f), new Nullable<float>(5.47f), new Nullable<float>(5.27f), new Nullable<float>(5.07f), new Nullable<float>(4.69f), new Nullable<float>(4.31f)},
 {new Nullable<float>(5), new Nullable<float>(5.64f), new Nullable<float>(5.28f), new Nullable<float>(4.92f), new Nullable<float>(4.74f), new Nullable<float>(4.56f), new Nullable<float>(4.21f), new Nullable<float>(3.86f)},
 {new Nullable<float>(6), new Nullable<float>(5.41f), new Nullable<float>(5.06f), new Nullable<float>(4.71f), new Nullable<float>(4.54f), new Nullable<float>(4.37f), new Nullable<float>(4.03f), new Nullable<float>(3.7f)},
 {new Nullable<float>(7.5f), new Nullable<float>(5.04f), new Nullable<float>(4.72f), new Nullable<float>(4.4f), new Nullable<float>(4.24f), new Nullable<float>(4.09f), new Nullable<float>(3.78f), new Nullable<float>(3.47f)},
 {new Nullable<float>(10), new Nullable<float>(4.47f), new Nullable<float>(4.19f), new Nullable<float>(3.91f), new Nullable<float>(3.78f), new Nullable<float>(3.64f), new Nullable<float>(3.37f), new Nullable<float>(3.1f)},
 {new Nullable<float>(15), new Nullable<float>(3.44f), new Nullable<float>(3.24f), new Nullable<float>(3.04f), new Nullable<float>(2.94f), new Nullable<float>(2.84f), new Nullable<float>(2.65f), new Nullable<float>(2.45f)}},
{{new Nullable<float>(100), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.62f), new Nullable<float>(5.35f), new Nullable<float>(5.07f), new Nullable<float>(4.93f), new Nullable<float>(4.79f), new Nullable<float>(4.52f), new Nullable<float>(4.24f)},
 {new Nullable<float>(-20), new Nullable<float>(5.75f), new Nullable<float>(5.46f), new Nullable<float>(5.18f), new Nullable<float>(5.04f), new Nullable<float>(4.89f), new Nullable<float>(4.6f), new Nullable<float>(4.32f)},
 {new Nullable<float>(-15), new Nullable<float>(5.91f), new Nullable<float>(5.62f), new Nullable<float>(5.32f), new Nullable<float>(5.17f), new Nullable<float>(5.02f), new Nullable<float>(4.72f), new Nullable<float>(4.42f)},
 {new Nullable<float>(-10), new Nullable<float>(6.12f), new Nullable<float>(5.81f), new Nullable<float>(5.5f), new Nullable<float>(5.34f), new Nullable<float>(5.19f), new Nullable<float>(4.87f), new Nullable<float>(4.55f)},
 {new Nullable<float>(-5), new Nullable<float>(6.39f), new Nullable<float>(6.07f), new Nullable<float>(5.74f), new Nullable<float>(5.57f), new Nullable<float>(5.4f), new Nullable<float>(5.06f), new Nullable<float>(4.72f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(6.54f), new Nullable<float>(6.21f), new Nullable<float>(5.87f), new Nullable<float>(5.7f), new Nullable<float>(5.52f), new Nullable<float>(5.18f), new Nullable<float>(4.83f)},
 {new Nullable<float>(0), new Nullable<float>(6.69f), new Nullable<float>(6.35f), new Nullable<float>(6.01f), new Nullable<float>(5.84f), new Nullable<float>(5.66f), new Nullable<float>(5.31f), new Nullable<float>(4.95f)},
 {new Nullable<float>(2), new Nullable<float>(6.86f), new Nullable<float>(6.52f), new Nullable<float>(6.18f), new Nullable<float>(6.01f), new Nullable<float>(5.83f), new Nullable<float>(5.47f), new Nullable<float>(5.07f)},
 {new Nullable<float>(5), new Nullable<float>(6.93f), new Nullable<float>(6.43f), new Nullable<float>(5.95f), new Nullable<float>(5.72f), new Nullable<float>(5.48f), new Nullable<float>(5.02f), new Nullable<float>(4.58f)},
 {new Nullable<float>(6), new Nullable<float>(6.65f), new Nullable<float>(6.18f), new Nullable<float>(5.72f), new Nullable<float>(5.48f), new Nullable<float>(5.27f), new Nullable<float>(4.82f), new Nullable<float>(4.39f)},
 {new Nullable<float>(7.5f), new Nullable<float>(6.23f), new Nullable<float>(5.79f), new Nullable<float>(5.36f), new Nullable<float>(5.15f), new Nullable<float>(4.94f), new Nullable<float>(4.53f), new Nullable<float>(4.13f)},
 {new Nullable<float>(10), new Nullable<float>(5.55f), new Nullable<float>(5.16f), new Nullable<float>(4.78f), new Nullable<float>(4.6f), new Nullable<float>(4.42f), new Nullable<float>(4.06f), new Nullable<float>(3.7f)},
 {new Nullable<float>(15), new Nullable<float>(4.33f), new Nullable<float>(4.05f), new Nullable<float>(3.76f), new Nullable<float>(3.62f), new Nullable<float>(3.49f), new Nullable<float>(3.21f), new Nullable<float>(2.94f)}},
{{new Nullable<float>(110), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.64f), new Nullable<float>(5.36f), new Nullable<float>(5.08f), new Nullable<float>(4.94f), new Nullable<float>(4.94f), new Nullable<float>(4.95f), new Nullable<float>(4.64f)},
 {new Nullable<float>(-20), new Nullable<float>(5.77f), new Nullable<float>(5.48f), new Nullable<float>(5.19f), new Nullable<float>(5.05f), new Nullable<float>(5.05f), new Nullable<float>(5.05f), new Nullable<float>(4.73f)},
 {new Nullable<float>(-15), new Nullable<float>(5.93f), new Nullable<float>(5.63f), new Nullable<float>(5.33f), new Nullable<float>(5.18f), new Nullable<float>(5.18f), new Nullable<float>(5.17f), new Nullable<float>(4.84f)},
 {new Nullable<float>(-10), new Nullable<float>(6.14f), new Nullable<float>(5.83f), new Nullable<float>(5.51f), new Nullable<float>(5.35f), new Nullable<float>(5.35f), new Nullable<float>(5.34f), new Nullable<float>(4.99f)},
 {new Nullable<float>(-5), new Nullable<float>(6.41f), new Nullable<float>(6.08f), new Nullable<float>(5.75f), new Nullable<float>(5.58f), new Nullable<float>(5.58f), new Nullable<float>(5.56f), new Nullable<float>(5.18f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(6.57f), new Nullable<float>(6.23f), new Nullable<float>(5.89f), new Nullable<float>(5.71f), new Nullable<float>(5.71f), new Nullable<float>(5.69f), new Nullable<float>(5.3f)},
 {new Nullable<float>(0), new Nullable<float>(6.71f), new Nullable<float>(6.37f), new Nullable<float>(6.02f), new Nullable<float>(5.85f), new Nullable<float>(5.85f), new Nullable<float>(5.83f), new Nullable<float>(5.44f)},
 {new Nullable<float>(2), new Nullable<float>(6.87f), new Nullable<float>(6.53f), new Nullable<float>(6.19f), new Nullable<float>(6.01f), new Nullable<float>(6.01f), new Nullable<float>(6.01f), new Nullable<float>(5.61f)},
 {new Nullable<float>(5), new Nullable<float>(7.12f), new Nullable<float>(6.75f), new Nullable<float>(6.23f), new Nullable<float>(5.97f), new Nullable<float>(5.97f), new Nullable<float>(5.74f), new Nullable<float>(5.22f)},
 {new Nullable<float>(6), new Nullable<float>(6.99f), new Nullable<float>(6.48f), new Nullable<float>(5.98f), new Nullable<float>(5.74f), new Nullable<float>(5.74f), new Nullable<float>(5.51f), new Nullable<float>(5.01f)},
 {new Nullable<float>(7.5f), new Nullable<float>(6.55f), new Nullable<float>(6.07f), new Nullable<float>(5.61f), new Nullable<float>(5.39f), new Nullable<float>(5.39f), new Nullable<float>(5.18f), new Nullable<float>(4.71f)},
 {new Nullable<float>(10), new Nullable<float>(5.84f), new Nullable<float>(5.43f), new Nullable<float>(5.02f), new Nullable<float>(4.82f), new Nullable<float>(4.82f), new Nullable<float>(4.64f), new Nullable<float>(4.23f)},
 {new Nullable<float>(15), new Nullable<float>(4.58f), new Nullable<float>(4.27f), new Nullable<float>(3.96f), new Nullable<float>(3.81f), new Nullable<float>(3.81f), new Nullable<float>(3.68f), new Nullable<float>(3.36f)}},
{{new Nullable<float>(120), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.67f), new Nullable<float>(5.39f), new Nullable<float>(5.1f), new Nullable<float>(4.95f), new Nullable<float>(4.95f), new Nullable<float>(4.95f), new Nullable<float>(5.05f)},
 {new Nullable<float>(-20), new Nullable<float>(5.79f), new Nullable<float>(5.5f), new Nullable<float>(5.21f), new Nullable<float>(5.06f), new Nullable<float>(5.06f), new Nullable<float>(5.06f), new Nullable<float>(5.14f)},
 {new Nullable<float>(-15), new Nullable<float>(5.95f), new Nullable<float>(5.65f), new Nullable<float>(5.34f), new Nullable<float>(5.19f), new Nullable<float>(5.19f), new Nullable<float>(5.19f), new Nullable<float>(5.19f)},
 {new Nullable<float>(-10), new Nullable<float>(6.15f), new Nullable<float>(5.84f), new Nullable<float>(5.52f), new Nullable<float>(5.36f), new Nullable<float>(5.36f), new Nullable<float>(5.36f), new Nullable<float>(5.36f)},
 {new Nullable<float>(-5), new Nullable<float>(6.42f), new Nullable<float>(6.09f), new Nullable<float>(5.76f), new Nullable<float>(5.59f), new Nullable<float>(5.59f), new Nullable<float>(5.59f), new Nullable<float>(5.59f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(6.59f), new Nullable<float>(6.25f), new Nullable<float>(5.9f), new Nullable<float>(5.73f), new Nullable<float>(5.73f), new Nullable<float>(5.73f), new Nullable<float>(5.73f)},
 {new Nullable<float>(0), new Nullable<float>(6.73f), new Nullable<float>(6.4f), new Nullable<float>(6.04f), new Nullable<float>(5.87f), new Nullable<float>(5.87f), new Nullable<float>(5.87f), new Nullable<float>(5.87f)},
 {new Nullable<float>(2), new Nullable<float>(6.89f), new Nullable<float>(6.55f), new Nullable<float>(6.2f), new Nullable<float>(6.03f), new Nullable<float>(6.03f), new Nullable<float>(6.03f), new Nullable<float>(6.03f)},
 {new Nullable<float>(5), new Nullable<float>(7.12f), new Nullable<float>(6.97f), new Nullable<float>(6.51f), new Nullable<float>(6.24f), new Nullable<float>(6.24f), new Nullable<float>(6.24f), new Nullable<float>(5.9f)},
 {new Nullable<float>(6), new Nullable<float>(7.12f), new Nullable<float>(6.78f), new Nullable<float>(6.26f), new Nullable<float>(6), new Nullable<float>(6), new Nullable<float>(6), new Nullable<float>(5.67f)},
 {new Nullable<float>(7.5f), new Nullable<float>(6.87f), new Nullable<float>(6.37f), new Nullable<float>(5.87f), new Nullable<float>(5.63f), new Nullable<float>(5.63f), new Nullable<float>(5.63f), new Nullable<float>(5.33f)},
 {new Nullable<float>(10), new Nullable<float>(6.14f), new Nullable<float>(5.69f), new Nullable<float>(5.26f), new Nullable<float>(5.05f), new Nullable<float>(5.05f), new Nullable<float>(5.05f), new Nullable<float>(4.78f)},
 {new Nullable<float>(15), new Nullable<float>(4.83f), new Nullable<float>(4.49f), new Nullable<float>(4.16f), new Nullable<float>(3.99f), new Nullable<float>(3.99f), new Nullable<float>(3.99f), new Nullable<float>(3.81f)}},
{{new Nullable<float>(130), new Nullable<float>(15), new Nullable<float>(17), new Nullable<float>(19), new Nullable<float>(20), new Nullable<float>(21), new Nullable<float>(23), new Nullable<float>(25)},//ctbar
 {new Nullable<float>(-25), new Nullable<float>(5.7f), new Nullable<float>(5.41f), new Nullable<float>(5.12f), new Nullable<float>(4.97f), new Nullable<float>(4.97f), new Nullable<float>(4.97f), new Nullable<float>(4.97f)},
 {new Nullable<float>(-20), new Nullable<float>(5.82f), new Nullable<float>(5.52f), new Nullable<float>(5.22f), new Nullable<float>(5.07f), new Nullable<float>(5.07f), new Nullable<float>(5.07f), new Nullable<float>(5.07f)},
 {new Nullable<float>(-15), new Nullable<float>(5.97f), new Nullable<float>(5.67f), new Nullable<float>(5.36f), new Nullable<float>(5.21f), new Nullable<float>(5.21f), new Nullable<float>(5.21f), new Nullable<float>(5.21f)},
 {new Nullable<float>(-10), new Nullable<float>(6.18f), new Nullable<float>(5.86f), new Nullable<float>(5.54f), new Nullable<float>(5.38f), new Nullable<float>(5.38f), new Nullable<float>(5.38f), new Nullable<float>(5.38f)},
 {new Nullable<float>(-5), new Nullable<float>(6.44f), new Nullable<float>(6.12f), new Nullable<float>(5.78f), new Nullable<float>(5.61f), new Nullable<float>(5.61f), new Nullable<float>(5.61f), new Nullable<float>(5.61f)},
 {new Nullable<float>(-2.5f), new Nullable<float>(6.61f), new Nullable<float>(6.27f), new Nullable<float>(5.92f), new Nullable<float>(5.75f), new Nullable<float>(5.75f), new Nullable<float>(5.75f), new Nullable<float>(5.75f)},
 {new Nullable<float>(0), new Nullable<float>(6.77f), new Nullable<float>(6.42f), new Nullable<float>(6.07f), new Nullable<float>(5.89f), new Nullable<float>(5.89f), new Nullable<float>(5.89f), new Nullable<float>(5.89f)},
 {new Nullable<float>(2), new Nullable<float>(6.92f), new Nullable<float>(6.58f), new Nullable<float>(6.23f), new Nullable<float>(6.05f), new Nullable<float>(6.05f), new Nullable<float>(6.05f), new Nullable<float>(6.05f)},
 {new Nullable<float>(5), new Nullable<float>(7.12f), new Nullable<float>(6.98f), new Nullable<float>(6.64f), new Nullable<float>(6.46f), new Nullable<float>(6.46f), new Nullable<float>(6.46f), new Nullable<float>(6.46f)},
 {new Nullable<float>(6), new Nullable<float>(7.12f), new Nullable<float>(7.1f), new Nullable<float>(6.54f), new Nullable<float>(6.26f), new Nullable<float>(6.26f), new Nullable<float>(6.26f), new Nullable<float>(6.26f)},
 {new Nullable<float>(7.5f), new Nullable<float>(7.12f), new Nullable<float>(6.67f), new Nullable<float>(6.14f), new Nullable<float>(5.89f), new Nullable<float>(5.89f), new Nullable<float>(5.89f), new Nullable<float>(5.89f)},
 {new Nullable<float>(10), new Nullable<float>(6.46f), new Nullable<float>(5.97f), new Nullable<float>(5.51f), new Nullable<float>(5.28f), new Nullable<float>(5.28f), new Nullable<float>(5.28f), new Nullable<float>(5.28f)},
 {new Nullable<float>(15), new Nullable<float>(5.09f), new Nullable<float>(4.72f), new Nullable<float>(4.37f), new Nullable<float>(4.19f), new Nullable<float>(4.19f), new Nullable<float>(4.19f), new Nullable<float>(4.19f)}},
      };
  }
}
}
