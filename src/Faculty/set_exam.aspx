<%@ Page Language="C#" AutoEventWireup="true" CodeFile="set_exam.aspx.cs" Inherits="Faculty_set_exam" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Set exam</title></head>
<body>
<form id="form1" runat="server">
    <h2>Set exam</h2>
    <asp:Panel ID="Panel_set_exam" runat="server">
        <p>Subject: <asp:TextBox ID="TextBox_subject" runat="server" ReadOnly="true" /></p>
        <p>Exam title: <asp:TextBox ID="TextBox_exam_title" runat="server" /></p>
        <p>Starts at: <asp:TextBox ID="TextBox_exam_date_time" runat="server" /> (dd-MM-yyyy hh:mm:ss AM/PM)
            <asp:CustomValidator ID="CustomValidator_exam_date_time" runat="server" ControlToValidate="TextBox_exam_date_time"
                OnServerValidate="CustomValidator_exam_date_time_ServerValidate" ForeColor="Red" ErrorMessage="The exam must start in the future." /></p>
        <p>Expires at: <asp:TextBox ID="TextBox_exam_expire_date_time" runat="server" /> (dd-MM-yyyy hh:mm:ss AM/PM)
            <asp:CustomValidator ID="CustomValidator_exam_expire_date_time" runat="server" ControlToValidate="TextBox_exam_expire_date_time"
                OnServerValidate="CustomValidator_exam_expire_date_time_ServerValidate" ForeColor="Red"
                ErrorMessage="The exam must expire at least one day after it starts." /></p>
        <p>Time (hours : minutes : seconds):
            <asp:DropDownList ID="DropDownList_hours" runat="server">
                <asp:ListItem>00</asp:ListItem><asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem><asp:ListItem>05</asp:ListItem><asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem><asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem>
                <asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem>
            </asp:DropDownList> :
            <asp:DropDownList ID="DropDownList_minute" runat="server">
                <asp:ListItem>00</asp:ListItem><asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem><asp:ListItem>05</asp:ListItem><asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem><asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem>
                <asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem>
                <asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem><asp:ListItem>32</asp:ListItem><asp:ListItem>33</asp:ListItem><asp:ListItem>34</asp:ListItem><asp:ListItem>35</asp:ListItem>
                <asp:ListItem>36</asp:ListItem><asp:ListItem>37</asp:ListItem><asp:ListItem>38</asp:ListItem><asp:ListItem>39</asp:ListItem><asp:ListItem>40</asp:ListItem><asp:ListItem>41</asp:ListItem><asp:ListItem>42</asp:ListItem><asp:ListItem>43</asp:ListItem><asp:ListItem>44</asp:ListItem><asp:ListItem>45</asp:ListItem><asp:ListItem>46</asp:ListItem><asp:ListItem>47</asp:ListItem>
                <asp:ListItem>48</asp:ListItem><asp:ListItem>49</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>51</asp:ListItem><asp:ListItem>52</asp:ListItem><asp:ListItem>53</asp:ListItem><asp:ListItem>54</asp:ListItem><asp:ListItem>55</asp:ListItem><asp:ListItem>56</asp:ListItem><asp:ListItem>57</asp:ListItem><asp:ListItem>58</asp:ListItem><asp:ListItem>59</asp:ListItem>
            </asp:DropDownList> :
            <asp:DropDownList ID="DropDownList_second" runat="server">
                <asp:ListItem>00</asp:ListItem><asp:ListItem>01</asp:ListItem><asp:ListItem>02</asp:ListItem><asp:ListItem>03</asp:ListItem><asp:ListItem>04</asp:ListItem><asp:ListItem>05</asp:ListItem><asp:ListItem>06</asp:ListItem><asp:ListItem>07</asp:ListItem><asp:ListItem>08</asp:ListItem><asp:ListItem>09</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem>
                <asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem>
                <asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem><asp:ListItem>32</asp:ListItem><asp:ListItem>33</asp:ListItem><asp:ListItem>34</asp:ListItem><asp:ListItem>35</asp:ListItem>
                <asp:ListItem>36</asp:ListItem><asp:ListItem>37</asp:ListItem><asp:ListItem>38</asp:ListItem><asp:ListItem>39</asp:ListItem><asp:ListItem>40</asp:ListItem><asp:ListItem>41</asp:ListItem><asp:ListItem>42</asp:ListItem><asp:ListItem>43</asp:ListItem><asp:ListItem>44</asp:ListItem><asp:ListItem>45</asp:ListItem><asp:ListItem>46</asp:ListItem><asp:ListItem>47</asp:ListItem>
                <asp:ListItem>48</asp:ListItem><asp:ListItem>49</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>51</asp:ListItem><asp:ListItem>52</asp:ListItem><asp:ListItem>53</asp:ListItem><asp:ListItem>54</asp:ListItem><asp:ListItem>55</asp:ListItem><asp:ListItem>56</asp:ListItem><asp:ListItem>57</asp:ListItem><asp:ListItem>58</asp:ListItem><asp:ListItem>59</asp:ListItem>
            </asp:DropDownList>
            <asp:CustomValidator ID="CustomValidator_valid_time" runat="server" OnServerValidate="CustomValidator_valid_time_ServerValidate"
                ForeColor="Red" ErrorMessage="The exam time cannot be 00:00:00." /></p>
        <p>Number of questions: <asp:TextBox ID="TextBox_total_question" runat="server" />
            <asp:CustomValidator ID="CustomValidator_total_question" runat="server" ControlToValidate="TextBox_total_question"
                OnServerValidate="CustomValidator_total_question_ServerValidate" ForeColor="Red"
                ErrorMessage="The subject has fewer real exam questions than that." /></p>
        <asp:Button ID="Button_set_exam" runat="server" Text="Set exam" OnClick="Button_set_exam_Click" />
        <asp:Button ID="btn_update_exam" runat="server" Text="Update exam" OnClick="btn_update_exam_Click" CausesValidation="false" />
        <asp:Button ID="Button_back" runat="server" Text="Back" OnClick="Button_back_Click" CausesValidation="false" />
        <asp:Label ID="lbl_question_add_successfully" runat="server" />
    </asp:Panel>
    <asp:Panel ID="Panel_update_exam" runat="server" Visible="false">
        <asp:GridView ID="GridView_set_exam_detail" runat="server" AutoGenerateColumns="false" DataKeyNames="id,active"
            AllowPaging="true" PageSize="10" OnPageIndexChanging="GridView_set_exam_detail_PageIndexChanging"
            OnRowCommand="GridView_set_exam_detail_RowCommand" OnRowDataBound="GridView_set_exam_detail_RowDataBound" EmptyDataText="No exam set yet.">
            <Columns>
                <asp:BoundField DataField="exam_title" HeaderText="Title" />
                <asp:BoundField DataField="exam_date_time" HeaderText="Starts at" />
                <asp:BoundField DataField="exam_expire_date_time" HeaderText="Expires at" />
                <asp:BoundField DataField="exam_total_time" HeaderText="Time" />
                <asp:BoundField DataField="exam_total_question" HeaderText="Questions" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btn_block_unblock" runat="server" CommandName="block_unblock"
                            CommandArgument='<%# Container.DisplayIndex %>' CausesValidation="false" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Label ID="label_success" runat="server" />
        <p><asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" /></p>
    </asp:Panel>
    <asp:Panel ID="Panel_exam_not_set" runat="server" Visible="false">
        <p>The exams of this subject cannot be read now. <a href="faculty_home.aspx">Home</a></p>
    </asp:Panel>
</form>
</body>
</html>
