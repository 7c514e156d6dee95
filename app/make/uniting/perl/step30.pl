# Stand-in for step 30 of the product's Perl site builder: the vertical menus of the pages, inc/side1.inc
# and inc/side2.inc (DT_LAYOUT_HMENU1/2: position, module interval, width and colour, or free HTML when
# SET_MODE is 1), with the modules placed on them (DT_MODULE, SIDE_KBN L in menu 1, R in menu 2, S is
# the stock) in their order, each from its settings: free modules with their HTML (DT_MODULE_FREE), page
# links to the published pages (DT_MODULE_PAGE_LINK), the product categories (DT_MODULE_CATEGORY_LINK),
# the published products (DT_MODULE_ITEM_LIST), the profile's image, comment and page (DT_MODULE_PROFILE)
# and the slide show's images (DT_MODULE_SLIDESHOW).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

# the rows of a module settings table by module id
sub settings { return map { $_->[0] => $_ } rows("SELECT MODULE_ID, $_[1] FROM $_[0] WHERE SITE_ID = \@site"); }
my %free = settings('DT_MODULE_FREE', 'HTML');
my %page_link = settings('DT_MODULE_PAGE_LINK', 'FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, CATEGORY_ICON, FIRST_ICON_SET, SECOND_ICON_SET, DISP_SETTING');
my %category_link = settings('DT_MODULE_CATEGORY_LINK', 'FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, ICON_SETTING');
my %item_list = settings('DT_MODULE_ITEM_LIST', 'FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, ICON_SETTING');
my %profile = settings('DT_MODULE_PROFILE', 'FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, IMAGE_SETTING, PAGE_ID, VIEW_COMMENT');
my %slideshow = settings('DT_MODULE_SLIDESHOW', 'SHOW_TITLE, IMAGE_PATH1, IMAGE_PATH2, IMAGE_PATH3, IMAGE_PATH4, IMAGE_PATH5, '
    . 'IMAGE_PATH6, IMAGE_PATH7, IMAGE_PATH8');
my @pages = rows("SELECT PAGE_ID, PAGE_NAME, TREE_ADDR, PAGE_KIND FROM DT_PAGE WHERE SITE_ID = \@site AND OPENING_FLG = 1 ORDER BY TREE_ADDR");
my %page = map { $_->[0] => $_ } @pages;
my @categories = map { $_->[0] } rows("SELECT CMD_CATEGORY_NAME FROM DT_ITEM_CATEGORY WHERE SITE_ID = \@site AND CMD_CATEGORY_NAME <> '' ORDER BY CMD_CATEGORY_ID");
my @items = map { $_->[0] } rows("SELECT NAME_ARTICLES FROM DT_ITEM WHERE SITE_ID = \@site AND OPENING_TO_PUBLIC = 1 ORDER BY CMD_BASIC_ID");

# a list of the entries, each with its icon, in the style of the settings' font, size and colours
sub list {
    my ($s, $icon, @entries) = @_;
    return '<ul' . text_style(@$s[1 .. 4]) . ">\n" . join('', map { '<li>' . image($icon) . "$_</li>\n" } @entries) . "</ul>\n";
}

# the content of a module from its settings row
sub module {
    my ($id, $name) = @_;
    return body($free{$id}[1]) if $free{$id} && $free{$id}[1] ne '';
    my $text = html($name) . "\n";
    if (my $s = $page_link{$id}) {
        # categories with the category icon, pages of the first level with the first icon and, when
        # DISP_SETTING is 1, pages in a category with the second icon
        $text .= '<ul' . text_style(@$s[1 .. 4]) . ">\n";
        for my $p (@pages) {
            my $second = $p->[2] =~ /^\d{3}(?!000)/;
            next if $second && $s->[8] ne '1';
            $text .= '<li>' . ($p->[3] eq '0' ? image($s->[5]) . html($p->[1])
                : image($second ? $s->[7] : $s->[6]) . link_to(page_file($p->[0], $p->[2]), 0, html($p->[1]))) . "</li>\n";
        }
        $text .= "</ul>\n";
    } elsif (my $c = $category_link{$id}) {
        $text .= list($c, $c->[5], map { html($_) } @categories);
    } elsif (my $i = $item_list{$id}) {
        $text .= list($i, $i->[5], map { html($_) } @items);
    } elsif (my $p = $profile{$id}) {
        my $to = $page{$p->[6]};
        $text .= '<div' . text_style(@$p[1 .. 4]) . '>' . image($p->[5]) . '<p>' . html($p->[7]) . '</p>'
            . ($to ? link_to(page_file($to->[0], $to->[2]), 0, html($to->[1])) : '') . "</div>\n";
    } elsif (my $w = $slideshow{$id}) {
        $text .= '<div class="slideshow">' . html($w->[1]) . join('', map { image($_) } @$w[2 .. 9]) . "</div>\n";
    }
    return $text;
}

for my $n (1, 2) {
    my ($l) = rows("SELECT SET_MODE, DISP_POSITION, MODULE_INTERVAL, MENU_WIDTH, MENU_WIDTH_UNIT, BKCOLOR, FREE_SET_CONTENT FROM DT_LAYOUT_HMENU$n "
        . "WHERE SITE_ID = \@site");
    $l ||= ['0', '', '', '', '', '', ''];
    my $text = "<div id=\"side$n\"" . style(float => $n == 1 ? 'left' : 'right', 'text-align' => align($l->[1]),
        width => width($l->[3], $l->[4]), 'background-color' => $l->[5]) . ">\n";
    if ($l->[0] eq '1') {
        $text .= body($l->[6]) . "\n";
    } else {
        for my $m (rows("SELECT MODULE_ID, MODULE_NAME FROM DT_MODULE WHERE SITE_ID = \@site AND SIDE_KBN = '" . ($n == 1 ? 'L' : 'R') . "' ORDER BY SIDEBAR_DISP")) {
            $text .= '<div class="module"' . style('margin-bottom' => $l->[2] ne '' ? "$l->[2]px" : '') . '>' . module(@$m) . "</div>\n";
        }
    }
    write_file("inc/side$n.inc", "$text</div>\n");
}
dump_tables(qw(DT_MODULE DT_MODULE_FREE DT_MODULE_PROFILE DT_MODULE_SLIDESHOW DT_MODULE_ITEM_LIST DT_MODULE_CATEGORY_LINK
    DT_MODULE_PAGE_LINK DT_MODULE_PICKUP_ITEM DT_LAYOUT_HMENU1 DT_LAYOUT_HMENU2 DT_LAYOUT_PARTS));
