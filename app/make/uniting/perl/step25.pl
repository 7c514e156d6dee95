# Stand-in for step 25 of the product's Perl site builder: the horizontal menu of the pages (inc/menu.inc)
# from the menu area (DT_LAYOUT_WMENU: its colour and a link to each page it links, PAGE_LINK_AHEAD1-5,
# that is published, or free HTML when SET_MODE is 1), and a link to the blog once it is opened
# (DT_MODULE_BLOG).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($w) = rows("SELECT SET_MODE, BKCOLOR, FREE_SET_CONTENT, PAGE_LINK_AHEAD1, PAGE_LINK_AHEAD2, PAGE_LINK_AHEAD3, PAGE_LINK_AHEAD4, "
    . "PAGE_LINK_AHEAD5 FROM DT_LAYOUT_WMENU WHERE SITE_ID = \@site");
$w ||= ['0', '', '', '', '', '', '', ''];
my %page = map { $_->[0] => $_ } rows("SELECT PAGE_ID, PAGE_NAME, TREE_ADDR FROM DT_PAGE WHERE SITE_ID = \@site AND OPENING_FLG = 1 AND PAGE_KIND <> 0");
my $text = '<div id="menu"' . style('background-color' => $w->[1]) . '>' . ($w->[0] eq '1' ? body($w->[2]) : '') . "\n<ul>\n";
for my $p ($w->[0] eq '1' ? () : map { $page{$_} || () } @$w[3 .. 7]) {
    $text .= '<li><a href="' . page_file($p->[0], $p->[2]) . '">' . html($p->[1]) . "</a></li>\n";
}
my ($b) = rows("SELECT BLOG_URI, TITLE FROM DT_MODULE_BLOG WHERE SITE_ID = \@site AND BLOG_FLG = 1");
$text .= '<li><a href="' . html($b->[0]) . '">' . html($b->[1]) . "</a></li>\n" if $b;
write_file('inc/menu.inc', "$text</ul>\n</div>\n");
dump_tables(qw(DT_PAGE DT_LAYOUT_WMENU DT_MODULE_BLOG));
