/*
 * Shows a fixed help text in a read-only, scrolling box that fills the window, in the language
 * chosen by the culture name passed to the constructor. Texts exist for four culture names, and
 * any other name gets the English text. The first line of the chosen text doubles as the window
 * title and also stays as the first line in the box. The form needs no printer and sends nothing;
 * it only displays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalnoTra
{
    public class FormPrinterTestHelp : Form
    {
        /// <summary>
        /// Keys are matched exactly and case-sensitively, because the dictionary is built without a
        /// comparer, so "zh-TW" or "en-us" get the English text. Each text's first line is its
        /// heading; the rest is shown as it stands, with blank lines between paragraphs.
        /// </summary>
        private static readonly Dictionary<string, string> HelpTexts = new Dictionary<string, string>
        {
            { "en-US", @"Printer Utility - Help

Add a printer: click Add beside the printer list, choose the model and the port (COM with its baud rate, LPT, or TCP/IP with the IP address and port) and click OK. Edit and Remove change the selected printer; Test Connection checks that it answers.

Select a printer in the list, then:
Printer Test - test prints, cash drawers, cutter, printer status.
Complex Test - prints a sample receipt in the printer's text styles.
Parameter Setting - reads and changes the printer's parameters.
Advanced Settings - hardware info, ID/SN, DIP, Ethernet, black mark and the other settings of the model.
Code Page Setting - reads and sets the default code page.
Manage Images - stores, prints and deletes images in the printer.
Font Download - sends a font file to the printer.
Download Images (F Mode) - downloads pictures to the printer's flash.
Firmware Update - puts the printer in update mode and starts the update tool.
Quit - closes the program.

Language menu: the window opens again in the chosen language." },
            { "zh-CN", @"打印机工具 - 帮助

添加打印机：点击打印机列表旁的 Add（添加），选择型号和端口（COM 及波特率、LPT，或 TCP/IP 及 IP 地址和端口），然后点击 OK。Edit（编辑）和 Remove（删除）修改所选打印机；Test Connection（测试连接）检查打印机是否应答。

在列表中选择打印机，然后：
打印机测试 - 测试打印、钱箱、切刀、打印机状态。
综合测试 - 用打印机的各种文字样式打印一张示例小票。
参数设置 - 读取并修改打印机参数。
高级设置 - 硬件信息、ID/SN、拨码、网口、黑标等该型号的其他设置。
代码页设置 - 读取并设置默认代码页。
图片管理 - 在打印机中存储、打印和删除图片。
字体下载 - 向打印机发送字体文件。
下载图片（F 模式） - 把图片下载到打印机的闪存。
固件升级 - 让打印机进入升级模式并启动升级工具。
退出 - 关闭程序。

语言菜单：窗口会以所选语言重新打开。" },
            { "pt-BR", @"Utilitário da impressora - Ajuda

Adicionar uma impressora: clique em Add ao lado da lista de impressoras, escolha o modelo e a porta (COM com a velocidade, LPT ou TCP/IP com o endereço IP e a porta) e clique em OK. Edit e Remove alteram a impressora selecionada; Test Connection verifica se ela responde.

Selecione uma impressora na lista e depois:
Teste da impressora - impressões de teste, gavetas, guilhotina, status da impressora.
Teste completo - imprime um recibo de exemplo nos estilos de texto da impressora.
Configuração de parâmetros - lê e altera os parâmetros da impressora.
Configurações avançadas - informações de hardware, ID/SN, DIP, Ethernet, marca preta e as outras configurações do modelo.
Página de código - lê e define a página de código padrão.
Gerenciar imagens - armazena, imprime e apaga imagens na impressora.
Baixar fontes - envia um arquivo de fonte para a impressora.
Baixar imagens (modo F) - grava imagens na memória flash da impressora.
Atualizar firmware - coloca a impressora no modo de atualização e abre a ferramenta de atualização.
Sair - fecha o programa.

Menu Idioma: a janela abre de novo no idioma escolhido." },
            { "es-VE", @"Utilidad de impresora - Ayuda

Agregar una impresora: haga clic en Add junto a la lista de impresoras, elija el modelo y el puerto (COM con su velocidad, LPT o TCP/IP con la dirección IP y el puerto) y haga clic en OK. Edit y Remove cambian la impresora seleccionada; Test Connection comprueba que responda.

Seleccione una impresora en la lista y luego:
Prueba de impresora - impresiones de prueba, cajones, cuchilla, estado de la impresora.
Prueba completa - imprime un recibo de ejemplo con los estilos de texto de la impresora.
Configuración de parámetros - lee y cambia los parámetros de la impresora.
Configuración avanzada - información de hardware, ID/SN, DIP, Ethernet, marca negra y las demás configuraciones del modelo.
Página de códigos - lee y configura la página de códigos predeterminada.
Administrar imágenes - guarda, imprime y borra imágenes en la impresora.
Descargar fuentes - envía un archivo de fuente a la impresora.
Descargar imágenes (modo F) - graba imágenes en la memoria flash de la impresora.
Actualizar firmware - pone la impresora en modo de actualización e inicia la herramienta de actualización.
Salir - cierra el programa.

Menú Idioma: la ventana se abre de nuevo en el idioma elegido." },
        };

        public FormPrinterTestHelp(string culture)
        {
            InitializeComponent();
            string text;
            // A null culture throws ArgumentNullException from TryGetValue. Unknown names fall
            // back to "en-US", which must therefore stay in the dictionary.
            if (!HelpTexts.TryGetValue(culture, out text))
            {
                text = HelpTexts["en-US"];
            }
            // The texts are verbatim literals, whose line breaks follow the source file's line
            // endings, so both "\r\n" and "\n" are split on. StringSplitOptions.None keeps the
            // blank lines that separate the paragraphs.
            string[] lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            this.Text = lines[0];
            this.txtHelp.Lines = lines;
            // Puts the caret at the start with nothing selected, so the box opens showing the top
            // of the text.
            this.txtHelp.Select(0, 0);
        }

        private void InitializeComponent()
        {
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.TabIndex = 0;
            // 
            // FormPrinterTestHelp
            // 
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.txtHelp);
            this.Name = "FormPrinterTestHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtHelp;
    }
}
