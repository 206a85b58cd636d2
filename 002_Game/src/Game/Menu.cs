/*
 * A menu tree of titled nodes with click handlers, built once in the constructor. On each Update,
 * Draw rebuilds a list of on-screen rectangles from the current node: its title first, then its
 * children. The same list is then hit-tested against a left click. Choosing a difficulty stores
 * the level and starts a fade. When the fade reaches phase 2, Update switches the loop to a new
 * GameEngine with that level.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Game {
  public class Menu:GameMode {
    public delegate void MenuEvent();
    /// <summary>
    /// A tree node whose Click runs the attached handlers and does nothing if there are none.
    /// </summary>
    private class MenuNode {
      public string Title = null;
      public MenuNode Parent = null;
      public List<MenuNode> Items = null;
      public event MenuEvent OnClick = null;
      public MenuNode() {
      }
      public MenuNode(MenuEvent e):this() {
        OnClick += e;
      }
      public void Click() {
        if (OnClick != null) {
          OnClick();
        }
      }
    }


    #region init
    MenuNode root;
    MenuNode curr;
    /// <summary>
    /// Pairs a node with its text rectangle and size; the list is rebuilt every frame and serves
    /// both drawing and click testing.
    /// </summary>
    struct MenuView {
      public MenuNode Node;
      public Rectangle Rect;
      public Graphics.Text.ESize Size;
    }

    List<MenuView> menuview;
    public Menu(GameLoop gl):base(gl) {
      root = new MenuNode() {
        Title = Dravano.Resources.MainMenuMI,
        Items = new List<MenuNode>()
      };
      // The order of these calls matters: New Game must be the second root item, because later
      // code reaches it as root.Items[1].
      AddItem(root, Dravano.Resources.LoadMI, delegate() {
                  GameMode newm = GameEngine.LoadGame(gameloop);
                  if (newm != null) gameloop.Mode = newm;
      });
      AddItem(root, Dravano.Resources.NewGameMI, delegate() {
        // Opens the difficulty submenu; BuildMenuView lists its children from the next frame.
        curr = root.Items[1];

      });
      AddItem(root.Items[1], Dravano.Resources.EasyMI, delegate() {
        NewGame(EnemyObj.ELevel.Easy);
      });
      AddItem(root.Items[1], Dravano.Resources.MediumMI, delegate() {
        NewGame(EnemyObj.ELevel.Medium);
      });
      AddItem(root.Items[1], Dravano.Resources.HardMI, delegate() {
        NewGame(EnemyObj.ELevel.Hard);
      });
      AddItem(root.Items[1], Dravano.Resources.BackMI, delegate() {
        // While the submenu is shown, curr is the New Game node, so its Parent is root.
        curr = curr.Parent;
      });

      AddItem(root, Dravano.Resources.Top10MI, delegate() {
        gameloop.Mode = new Top10(gameloop);
      });

      AddItem(root, Dravano.Resources.AboutMI, delegate() {
        gameloop.Mode = new About(gameloop);
      });
      AddItem(root, Dravano.Resources.QuitMI, delegate() {
        Application.ExitThread();
      });
      curr = root;
      menuview = new List<MenuView>();
    }
    #endregion
    /// <summary>
    /// Kept until the fade reaches phase 2, when Update passes it to the new game.
    /// </summary>
    EnemyObj.ELevel Level;
    void NewGame(EnemyObj.ELevel lvl) {
      Level = lvl;
      Graphics.GSys.StartFade(Dravano.Settings.Default.NewGameFadeTime);
    }

    #region update
    public override void Update() {
      Draw();
      Point mous = Sys.GetMousePos();
      // The title entry is also in the list; clicking it runs the current node's own handler,
      // which for the shown tree leaves curr unchanged.
      if (Sys.GetMouseKey(MouseButtons.Left,false)) {
        foreach (MenuView i in menuview) {
          if (i.Rect.Contains(mous)) i.Node.Click();
        }
      }
      if(Graphics.GSys.IsFadingPhase2) {
        gameloop.Mode = new GameEngine(gameloop, "Duckiy", true, Level,1);
      }
    }
    #endregion

    void Draw() {
      ClearScr();
      BuildMenuView();
      Graphics.Text.Align = Graphics.Text.EAlign.Left;
      Point mousep = Sys.GetMousePos();
      foreach (MenuView i in menuview) {
        Graphics.Text.Size = i.Size;
        // Only Medium entries (the children, not the title) take the hover colour.
        if (i.Rect.Contains(mousep)&&i.Size==Graphics.Text.ESize.Medium) {
          Graphics.Text.ForeColor = Dravano.Settings.Default.MenuTextColor2;
        } else {
          Graphics.Text.ForeColor = Dravano.Settings.Default.MenuTextColor1;
        }
        Graphics.Text.Draw(i.Rect.X, i.Rect.Y, i.Node.Title);
      }
      DrawCursor();
    }
    void AddItem(MenuNode parentnode, string title, MenuEvent e) {
      parentnode.Items.Add(new MenuNode(e) { Title = title, Parent = parentnode, Items = new List<MenuNode>() });
    }

    void BuildMenuView() {
      menuview.Clear();
      // Entries are centred horizontally; the title sits one 24th of the way down the screen.
      Point p = new Point(Graphics.GSys.ScrWidth / 2, Graphics.GSys.ScrHeight / 24);
      Graphics.Text.Align = Graphics.Text.EAlign.Center;
      Graphics.Text.Size = Graphics.Text.ESize.Large;
      menuview.Add(new MenuView() {
        Node = curr,
        Rect = Graphics.Text.GetRect(p.X, p.Y, curr.Title),
        Size = Graphics.Text.Size
      });
      Graphics.Text.Size = Graphics.Text.ESize.Medium;
      // Children start a quarter of the way down the screen, 80 pixels apart.
      int y = Graphics.GSys.ScrHeight / 4;
      MenuView mv;
      foreach (MenuNode i in curr.Items) {
        mv = new MenuView() {
          Node = i,
          Rect = Graphics.Text.GetRect(p.X, y, i.Title),
          Size = Graphics.Text.Size
          
        };
        menuview.Add(mv);
        y += 80;
      }
    }
    void DrawCursor() {
    }
  }
}
